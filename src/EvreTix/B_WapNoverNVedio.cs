/*
 * Reads WapNoverNVedio rows through DBHelper, either every row of one type in Id order or one row
 * by Id; both queries share the column list and the Read mapper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EvreTix.Model;

namespace EvreTix.BLL {
    public class B_WapNoverNVedio {
        const string Select = "SELECT Id, Name, Content FROM WapNoverNVedio WHERE ";

        public List<M_WapNoverNVedio> GetSelectType(string type) {
            return DBHelper.Query(Select + "Type = @value ORDER BY Id", type, Read);
        }

        public M_WapNoverNVedio GetSelectByid(int id) {
            List<M_WapNoverNVedio> list = DBHelper.Query(Select + "Id = @value", id, Read);
            // Null when no row has that Id.
            return list.Count > 0 ? list[0] : null;
        }

        static M_WapNoverNVedio Read(IDataRecord r) {
            return new M_WapNoverNVedio { Id = Convert.ToInt32(r["Id"]), Name = r["Name"].ToString(), Content = r["Content"].ToString() };
        }
    }
}
