/*
 * Builds a table of UI elements from a window's accessibility tree, then triggers those elements
 * on request. FindAccessibleChildInWindow clears the shared CmdList and takes the window's client
 * object from IAccessibleFromHwnd. It then walks the whole tree depth-first, and AddAccObj stores
 * each object with role 12 under a "role$name" key. ExcuteAccessibleChild runs a narrower walk
 * that descends only through certain roles, and it adds to CmdList without clearing it. exeAcc
 * reads a RoleAction attribute from an XML node, looks that key up in CmdList and performs the
 * stored object's default action, so a walk must fill the list before exeAcc can find anything.
 */
using System;
using System.Runtime.InteropServices;
using Accessibility;
using System.Xml;
using System.Collections;
namespace Comm.Controls.Office
{
	public class WordCommand
	{
		/// <summary>
		/// Value type that the tree-walking methods return. Lookups made by exeAcc go through
		/// CmdList, not through this value.
		/// </summary>
		public struct AccObject
		{
            public IAccessible objIA;
			public int lngChild;
		}

		/// <summary>
		/// 根据窗口句柄获取IAccessible对象
		/// </summary>
		/// <param name="hWnd"></param>
		/// <returns></returns>
		public Accessibility.IAccessible IAccessibleFromHwnd(System.IntPtr hWnd)
		{
			// OBJID_CLIENT asks for the window's client-area object rather than its frame.
			const int OBJID_CLIENT = -4;
			System.Guid guid = new System.Guid(0x618736E0, 0x3C3D, 0x11CF, 0x81, 0x0C, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71);
			Accessibility.IAccessible document = null;
			// The object comes back through the ref argument. FindAccessibleChildInWindow treats a
			// null result as a window with no tree.
			Comm.Library.Window.Win32.AccessibleObjectFromWindow(hWnd, OBJID_CLIENT, ref guid, ref document);
			
			return document;
		}

		/// <summary>
		/// 获取主窗体所有子窗体
		/// </summary>
		/// <param name="hwndParent"></param>
		/// <returns></returns>
        public AccObject FindAccessibleChildInWindow(IntPtr hwndParent)
		{
            // Clearing first makes the list hold only objects from the window walked by this call.
            CmdList.Clear();

			Accessibility.IAccessible AccObj;
			AccObject pAcc = new AccObject();
			AccObj = IAccessibleFromHwnd(hwndParent);
			if(AccObj == null)
				pAcc.objIA = null;
			else
                pAcc = FindAccessibleChild(AccObj);
		
			return pAcc;
		}

        public void ResetCommandList()
        {
            CmdList.Clear();
        }

		/// <summary>
		/// 获取对象的所有Children
		/// </summary>
		/// <param name="paccContainer"></param>
		/// <returns></returns>
		public object[] GetAccessibleChildren(Accessibility.IAccessible paccContainer)
		{
			try
			{
				//获取子对象个数
				int chidrenNumber = paccContainer.accChildCount;
				// The array is sized from accChildCount. Each entry is either an IAccessible
				// object or a boxed int child id for a simple element, and slots that are not
				// filled stay null.
				object[] receiveChildrensArray = new object[chidrenNumber];
				int receiveChildrenNumber;
				//返回所有子对象
				Comm.Library.Window.Win32.AccessibleChildren(paccContainer, 0, chidrenNumber, receiveChildrensArray, out receiveChildrenNumber);
				return receiveChildrensArray;
			}
			catch
			{
				// Any failure, including a null container, returns null rather than throwing, so
				// callers must check the result.
				return null;
			}
		}

	public static string getAttribute(XmlNode iNode, string AttributeName)
		{
			try
			{
				// A missing attribute gives "", and so does any exception, so callers cannot tell
				// the two cases apart.
				if(iNode.Attributes[AttributeName] != null)
					return iNode.Attributes[AttributeName].Value;
				else
					return "";
			}
			catch
			{
				return "";
			}
		}
	
	 public static void setAttribute(XmlNode tNode,string sName,string sValue)
		{
			try
			{
				// The attribute is created with no namespace. SetNamedItem replaces an existing
				// attribute of the same name instead of adding a second one, and any error is
				// swallowed.
				XmlNode CmdAttribute = tNode.OwnerDocument.CreateNode(XmlNodeType.Attribute, sName,"");
				CmdAttribute.Value = sValue;
				tNode.Attributes.SetNamedItem(CmdAttribute);
			}
			catch
			{}
		}
		/// <summary>
		/// Maps "role$name" keys to IAccessible objects. It is filled by AddAccObj, read by exeAcc,
		/// and emptied by FindAccessibleChildInWindow and ResetCommandList.
		/// </summary>
		private Hashtable CmdList = new Hashtable();
	
        /// <summary>
        /// 增加对象
        /// </summary>
        /// <param name="acc"></param>
		private void AddAccObj(IAccessible acc)
		{
			try
			{
				string name=acc.get_accName(0);
				string role = acc.get_accRole(0).ToString(); 
				// The role is compared as text, so only objects whose role converts to "12" are
				// stored. For example, role 12 with name "Save" gives the key "12$Save", and a
				// null name gives "12$".
				if(role=="12")
				{
					string CmdIndex = role+"$"+name;

			
					// When a key repeats, the first object found keeps it. A COM error from the
					// get calls is swallowed and nothing is added.
					if(!CmdList.ContainsKey(CmdIndex))
						 CmdList.Add(CmdIndex,acc);
					}
			}
					
			catch
			{}
			
		}
       
        /// <summary>
        /// 执行DefaultAction
        /// </summary>
        /// <param name="node"></param>
        public void exeAcc(XmlNode node)
		{
			try
			{
				// RoleAction must hold a full key in the same role$name form. A missing attribute
				// reads as "", which never matches, because every key contains "$".
				string RoleAction = getAttribute(node,"RoleAction");
				string Index = RoleAction ; 
				if((CmdList.ContainsKey(Index)))
				{
					IAccessible obj = (IAccessible)CmdList[Index];
					// Child id 0 addresses the object itself rather than one of its simple
					// children.
					obj.accDoDefaultAction(0);
				}
			}
			catch
			{}
           
		}


		public void ExportData()
		{
			  
		}

		/// <summary>
		/// 枚举所有子对象
		/// </summary>
		/// <param name="oParent"></param>
		/// <returns></returns>
		public AccObject FindAccessibleChild(Accessibility .IAccessible oParent)
		{
			//获取子对象个数
			int chCount = oParent.accChildCount;
			object [] obj = new object[chCount];
			int recevied;
			AccObject pAcc = new AccObject();
			//返回所有子对象
			Comm.Library.Window.Win32.AccessibleChildren(oParent , 0 , chCount , obj , out recevied);

			
			//遍历
			foreach(object o in obj)
			{
				// Int entries are simple elements addressed by child id, not separate objects, so
				// they have no subtree to walk.
				if ( o is int)
				{
					continue;
				}


				Accessibility .IAccessible  oChild = o as Accessibility .IAccessible;

				if ( oChild == null)
				{
					continue;
				}

				
				
				// Each child gets its own try, so one failing child does not stop its siblings
				// from being walked.
				try
				{
					int nrole = (int )oChild.get_accRole(0);
					string name = oChild.get_accName(0);
				
					object [] OBJ = GetAccessibleChildren(oChild);
					AddAccObj(oChild);



					// The walk is depth-first: each object is added before its own subtree is
					// visited.
					FindAccessibleChild(oChild);
				}
				catch{}

			}
			return pAcc;
		}















		public AccObject ExcuteAccessibleChild(Accessibility .IAccessible oParent)
		{
			//获取子对象个数
			int chCount = oParent.accChildCount;
			object [] obj = new object[chCount];
			int recevied;
			AccObject pAcc = new AccObject();
			//返回所有子对象
			Comm.Library.Window.Win32.AccessibleChildren(oParent , 0 , chCount , obj , out recevied);


		//创建xml record
		XmlDocument doc = new XmlDocument();
			XmlDeclaration dec = doc.CreateXmlDeclaration("1.0","UTF-8","yes");
			doc.AppendChild(dec);
			// node生成
			XmlNode root = doc.CreateElement( "root" );
			doc.AppendChild(root);
		
			//遍历
			foreach(object o in obj)
			{
				

		

				Accessibility .IAccessible  oChild = o as Accessibility .IAccessible;

				

				if ( oChild == null)
				{
					continue;
				}

				int nrole = (int )oChild.get_accRole(0);
				string name = oChild.get_accName(0);
				// Only direct children with role 9 are opened, and only their children enter the
				// filtered walk. The method returns as soon as that walk reports true.
				if (nrole==9)
				{
					object [] OBJ = GetAccessibleChildren(oChild);
					if(OBJ != null && OBJ.GetLength(0)>0)
					{
						foreach(object ob in OBJ)
						{
							
							if(GetAccessibleChildrenForXml(ob as Accessibility .IAccessible))
								return pAcc;


						}
					}
				}
			}

			return pAcc;
		}


		private bool GetAccessibleChildrenForXml(Accessibility .IAccessible AccObj)
		{
			
			
			
			// A null AccObj, which is what an int entry cast with "as" becomes, makes the first
			// call throw, and the catch returns false.
			try
			{

				int role = (int)AccObj.get_accRole(0);
				string name = AccObj.get_accName(0);
			
				// Only objects with these roles, or role 2 with that exact name, are added and
				// descended into. Every other subtree is cut off at this point.
				if((role==22)||(role==12)||(role==43)||((role==2)&&(name=="菜单栏")))
				{

				
					object [] OBJ = GetAccessibleChildren(AccObj);

					AddAccObj(AccObj);
					foreach(object ob in OBJ)
					{
						string type = ob.ToString();
					
						// Only COM objects are followed. Boxed int child ids print a different
						// type name and are skipped.
						if( type == "System.__ComObject" ) 
						{

							Accessibility.IAccessible iobj = (Accessibility.IAccessible)ob;
							if(GetAccessibleChildrenForXml(iobj))
								return true;
							
						}
						

					}
					return false;
				}
			}
			catch
			{}

			return false;
		}
	
	
	}
}
