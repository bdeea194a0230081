using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Controls.Office;
using Word = Microsoft.Office.Interop.Word;

namespace WELRITEC.BidLibrary.View
{
    /// <summary>
    /// A Word document of the library in 072's ExOffice: 216's chapter editor creates it by name and embeds it, opens the
    /// referenced document, fills its bookmarks from the variables (bk_project), protects it, saves it before its
    /// preview and closes it on delete.
    /// </summary>
    public class FrmDocEditor : Form
    {
        private readonly ExOffice exOffice1;

        public FrmDocEditor()
        {
            exOffice1 = new ExOffice();
            exOffice1.Name = "exOffice1";
            exOffice1.Dock = DockStyle.Fill;
            Controls.Add(exOffice1);
            FormBorderStyle = FormBorderStyle.None;
        }

        public bool OpenFile(string filePath, out string msg)
        {
            msg = "";
            return exOffice1.Open(filePath);
        }

        /// <param name="protect">"1" protects the document (only its ranges open to everyone stay editable)</param>
        public bool ProtectDoc(string protect, out string msg)
        {
            msg = "";
            exOffice1.Protection_Set(protect == "1" ? Word.WdProtectionType.wdAllowOnlyReading : Word.WdProtectionType.wdNoProtection);
            return true;
        }

        /// <summary>
        /// Each variable's value written into the document's bookmark of its name.
        /// </summary>
        public bool UpdateVariable(Dictionary<string, string> variables, out string msg)
        {
            msg = "";
            foreach (KeyValuePair<string, string> variable in variables)
            {
                exOffice1.Bookmark_Replace(variable.Key, variable.Value);
            }
            return true;
        }

        public bool Save(out string msg)
        {
            msg = "";
            try
            {
                exOffice1.Save();
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        public void CloseFile()
        {
            exOffice1.Close();
        }
    }
}
