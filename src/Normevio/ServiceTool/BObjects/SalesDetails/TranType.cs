/*
 * Kinds of transaction line, numbered from 1, so zero names none of them.
 */
namespace Normevio.ServiceTool.BObjects.SalesDetails
{
    public enum TranType
    {
        Article = 1,
        Departament = 2,
        ServiceCharge = 3,
        FreeText = 4
    }
}
