/*
 * Walks the accessibility tree of a window and records the UI elements that can later be run as
 * commands. FindAccessibleChildInWindow clears the shared CmdList, gets the window's IAccessible
 * and descends depth-first through FindAccessibleChild. AddAccObj stores each element whose role
 * reads "12" under a "role$name" key. exeAcc then looks up a key taken from an XML node's
 * RoleAction attribute and invokes that element's default action, so a scan must run before any
 * command is executed. ExcuteAccessibleChild is a second, narrower scan that adds to CmdList
 * without clearing it, and getAttribute and setAttribute are XML helpers.
 */
using System;
using System.Runtime.InteropServices;
using Accessibility;
using System.Xml;
using System.Collections;
using System.Windows.Forms;

namespace Comm.Controls.Office
{
    /// <summary>
    /// WordControl中方法的实现
    /// </summary>
    public class WordCommand
    {

        /// <summary>
        /// Result type of the search methods; in the code here only objIA is ever assigned, and it
        /// is set to null when the window yields no accessible object.
        /// </summary>
        public struct AccObject
        {
            public IAccessible objIA;
            public int lngChild;
        }

        #region IAccessible

        /// <summary>
        /// 从窗口句柄获得IAccessible对象
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <returns>IAccessible对象(对象为Null则失败)</returns>
        public IAccessible IAccessibleFromHwnd(IntPtr hWnd)
        {
            //IAccessible的GUID
            Guid guid = new Guid(0x618736e0, 0x3c3d, 0x11cf, 0x81, 0xc, 0x0, 0xaa, 0x0, 0x38, 0x9b, 0x71);
            IAccessible obj = null;

            // The object comes back through the ref argument, so a failed call leaves obj null and
            // callers must check for that.
            Comm.Library.Window.Win32.AccessibleObjectFromWindow(hWnd, -4, ref guid, ref obj);

            return obj;
        }
        #endregion

        /// <summary>
        /// 查找子对像函数
        /// </summary>
        public AccObject FindAccessibleChildInWindow(IntPtr hwndParent)
        {
            // Clearing first means a command that has vanished from the window can no longer be
            // run by exeAcc.
            CmdList.Clear();

            AccObject aso = new AccObject();

            IAccessible oParent = this.IAccessibleFromHwnd(hwndParent);
            if (oParent == null)
            {
                aso.objIA = null;
            }
            else
            {
                aso = FindAccessibleChild(oParent);
            }
            return aso;
        }

        public void ResetCommandList()
        {
            CmdList.Clear();
        }

        /// <summary>
        /// Returns one slot per reported child; slots may hold IAccessible objects or plain ints,
        /// and any exception, including a null container, gives null instead of an array.
        /// </summary>
        public object[] GetAccessibleChildren(IAccessible paccContainer)
        {
            try
            {
                object[] ret = new object[paccContainer.accChildCount];
                int cp = 0;
                Comm.Library.Window.Win32.AccessibleChildren(paccContainer, 0, paccContainer.accChildCount, ret, out cp);
                return ret;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取某个配置节点的属性值
        /// </summary>
        public static String getAttribute(XmlNode iNode, String AttributeName)
        {
            // A missing attribute gives "", and so does a null node, because the exception is
            // caught; for example, a node without RoleAction yields "".
            try
            {
                if (iNode.Attributes[AttributeName] != null)
                {
                    return iNode.Attributes[AttributeName].Value;
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 为节点增加属性
        /// </summary>
        /// <param name="tNode">节点</param>
        /// <param name="sName">属性名</param>
        /// <param name="sValue">属性值</param>
        public static void setAttribute(XmlNode tNode, string sName, string sValue)
        {
            try
            {
                // SetNamedItem replaces an attribute of the same name, so calling this twice with
                // "RoleAction" leaves one attribute holding the second value; any failure is
                // ignored.
                XmlNode newItem = tNode.OwnerDocument.CreateNode(XmlNodeType.Attribute, sName, "");
                newItem.Value = sValue;
                tNode.Attributes.SetNamedItem(newItem);
            }
            catch
            {
            }
        }

        private void AddAccObj(IAccessible acc)
        {
            try
            {
                string strName = acc.get_accName(0);//名称
                string strKind = acc.get_accRole(0).ToString();//角色

                // get_accRole returns an object, so the role is compared as its string form;
                // elements with other roles are still walked but never stored.
                if (strKind == "12")
                {
                    
                    // For example, role 12 with the name "Save" gives the key "12$Save"; when two
                    // elements share a name, the first one found is kept.
                    string key = strKind + "$" + strName;
                    if (!CmdList.ContainsKey(key))
                        CmdList.Add(key, acc);
                }
            }
            catch
            {
            }
        }


        public void exeAcc(XmlNode node)
        {
            try
            {
                String AccName = getAttribute(node, "RoleAction");

                // The attribute is used as the key unchanged, so RoleAction must already be in the
                // "role$name" form built by AddAccObj.
                String strKey = AccName;
                if (CmdList.ContainsKey(strKey))
                {
                    IAccessible objAcc = (IAccessible)CmdList[strKey];
                    // Child id 0 addresses the object itself; any COM error here is swallowed, as
                    // is a key that is absent.
                    objAcc.accDoDefaultAction(0);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 导出数据
        /// </summary>
        public void ExportData()
        {
        }

        public AccObject FindAccessibleChild(IAccessible oParent)
        {
            int iChildCount = oParent.accChildCount;
            object[] ret = new object[iChildCount];

            int cp = 0;
            AccObject ao = new AccObject();
            Comm.Library.Window.Win32.AccessibleChildren(oParent, 0, iChildCount, ret, out cp);

            // Int entries are simple elements without their own IAccessible, so they can be
            // neither stored nor descended into.
            foreach (object obj in ret)
            {
                if (obj is int)
                {
                    continue;
                }
                IAccessible AccObj = obj as IAccessible;
                if (AccObj != null)
                {
                    try
                    {
                        int Role = (int)AccObj.get_accRole(0);
                        string Name = AccObj.get_accName(0);

                        #region SaveObj

                        object[] objj = GetAccessibleChildren(AccObj);



                        #endregion

                        AddAccObj(AccObj);

                        // The recursive call sits inside the try, so an error in one subtree only
                        // skips that subtree and the remaining siblings are still visited.
                        FindAccessibleChild(AccObj);
                    }
                    catch
                    {
                    }
                }
            }
            return ao;
        }

        public AccObject ExcuteAccessibleChild(IAccessible oParent)
        {
            int iChildCount = oParent.accChildCount;
            object[] ret = new object[iChildCount];

            int cp = 0;
            AccObject ao = new AccObject();
            Comm.Library.Window.Win32.AccessibleChildren(oParent, 0, iChildCount, ret, out cp);

            XmlDocument doc = new XmlDocument();

            XmlNode xmlnode;
            XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            doc.AppendChild(xmldecl);
            xmlnode = doc.CreateElement("root");
            doc.AppendChild(xmlnode);

            // Children that are not IAccessible, such as int element ids or empty slots, are skipped.
            foreach (object child in ret)
            {
                IAccessible obj = child as IAccessible;
                if (obj == null) continue;
                // Unlike FindAccessibleChild, this loop has no try, so a failing role or name read
                // leaves the method with the exception.
                int Role = (int)obj.get_accRole(0);
                string Name = obj.get_accName(0);
                // Only direct children with role 9 are examined; the search stops as soon as one
                // of their children reports success.
                if (Role == 9)
                {
                    object[] objRibbon = GetAccessibleChildren(obj);
                    // GetAccessibleChildren may return null, so it is checked before use.
                    if (objRibbon != null && objRibbon.GetLength(0) > 0)
                    {
                        foreach (object child2 in objRibbon)
                        {
                            IAccessible obj2 = child2 as IAccessible;
                            if (obj2 != null && GetAccessibleChildrenForXml(obj2)) return ao;
                        }
                    }
                }
            }

            return ao;
        }

        /// <summary>
        /// 递归处理IAccessible，查找子对象
        /// </summary>
        /// <param name="AccObj">AccObj</param>
        /// <returns>bool:True否则False</returns>
        private bool GetAccessibleChildrenForXml(IAccessible AccObj)
        {
            try
            {
                int Role = (int)AccObj.get_accRole(0);
                string Name = AccObj.get_accName(0);
                // Only toolbars, menu items, push buttons and a menu bar with exactly the name
                // "菜单栏" are entered; any other role ends that branch with false and its subtree is
                // never visited.
                if ((Role == (int)AccessibleRole.ToolBar)
                    || (Role == (int)AccessibleRole.MenuItem)
                    || (Role == (int)AccessibleRole.PushButton)
                    || ((Role == (int)AccessibleRole.MenuBar) && (Name == "菜单栏")))
                {
                    object[] objs = GetAccessibleChildren(AccObj);

                    AddAccObj(AccObj);
                    // If GetAccessibleChildren returned null, this loop throws and the catch below
                    // turns that into false.
                    foreach (object obj in objs)
                    {
                        string objType = obj.ToString();
                        // COM objects report "System.__ComObject" from ToString, while int
                        // children do not, so only real accessible objects are recursed into.
                        if (objType == "System.__ComObject")
                        {
                            IAccessible AccIObj = (IAccessible)obj;
                            if (GetAccessibleChildrenForXml(AccIObj)) return true;
                        }
                    }
                    return false;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Shared by every scan and by exeAcc: keys are "role$name" strings and values are
        /// IAccessible objects; it is emptied only by FindAccessibleChildInWindow and
        /// ResetCommandList.
        /// </summary>
        private Hashtable CmdList = new Hashtable();
    }
}
