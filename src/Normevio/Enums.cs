namespace Normevio.Enums
{
}
