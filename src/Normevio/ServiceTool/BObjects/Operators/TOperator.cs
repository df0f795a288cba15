using System.Collections.Generic;
using System.Xml;
using Normevio.Controls;

namespace Normevio.ServiceTool.BObjects.Operators
{
    /// <summary>
    /// An operator of the handheld, one Operator element of operators.xml. Setting a property to a
    /// new value marks the operator as changed.
    /// </summary>
    public class TOperator : IChangeable, ICanDelete
    {
        /// <summary>
        /// The roles that can be edited; operators of other roles are system operators.
        /// </summary>
        public static string[] EditableRoles = { "Program", "Reports", "Sales" };

        private int password;
        private string userName;
        private string role;

        public int Password
        {
            get { return password; }
            set { if (password != value) { password = value; IsChanged = true; } }
        }

        public string UserName
        {
            get { return userName; }
            set { if (userName != value) { userName = value; IsChanged = true; } }
        }

        public string Role
        {
            get { return role; }
            set { if (role != value) { role = value; IsChanged = true; } }
        }

        /// <summary>
        /// The password the operator has in operators.xml, which finds its element there.
        /// </summary>
        public int SavedPassword { get; set; }

        public bool NewRecord { get; set; }
        public bool IsChanged { get; set; }
        public bool Deleted { get; set; }

        /// <summary>
        /// Reads ArrayOfOperator/Operator; returns the editable operators and puts the others in
        /// system.
        /// </summary>
        public static List<TOperator> LoadOperators(XmlDocument doc, out List<TOperator> system)
        {
            List<TOperator> res = new List<TOperator>();
            system = new List<TOperator>();
            foreach (XmlElement el in doc.SelectNodes("ArrayOfOperator/Operator"))
            {
                TOperator op = new TOperator();
                op.password = op.SavedPassword = int.Parse(el.GetAttribute("Password"));
                op.userName = el.GetAttribute("UserName");
                op.role = el.GetAttribute("Role");
                if (System.Array.IndexOf(EditableRoles, op.role) >= 0)
                    res.Add(op);
                else
                    system.Add(op);
            }
            return res;
        }
    }
}
