/*
 * Article group record with an id and a name. The loader reads column 0 as the id and the Name
 * column as the name. ToString returns the name, and CompareTo orders the group against a boxed
 * int id rather than against another group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;


using Normevio.Controls;

namespace Normevio.ServiceTool.BObjects.ArtGroups
{
    [Serializable]
    [XmlType("ArtGroup")]
    public class TArtGroup : IChangeable, ICanDelete
    {
        public static int Count = 40;

        public int Id { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Null sorts before this group. Any argument that is not a boxed int throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) return 1;

            int? otherId = obj as int?;
            if (otherId != null)
                return this.Id.CompareTo(otherId);
            else
                throw new ArgumentException("Object is not a String");
        }

        #region Static
        public static List<TArtGroup> LoadArtGroups(DataTable dt)
        {
            List<TArtGroup> lag = new List<TArtGroup>();
            //ID	Name
            foreach (DataRow dr in dt.Rows)
            {
                TArtGroup ag = new TArtGroup();
                // int.Parse throws on a non-numeric id, which ends the whole load.
                ag.Id = int.Parse(dr[0].ToString());
                ag.Name = dr["Name"].ToString()??string.Empty;

                lag.Add(ag);
            }

            return lag;
        }

        #endregion

        public bool IsChanged
        {
            get;
            set;
        }

        public bool Deleted
        {
            get;
            set;
        }
    }
}
