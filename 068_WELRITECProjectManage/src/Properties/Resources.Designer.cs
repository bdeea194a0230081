namespace WELRITEC.ProjectManage.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WELRITEC.ProjectManage.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap Arrow2
        {
            get
            {
                object obj = ResourceManager.GetObject("Arrow2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap back
        {
            get
            {
                object obj = ResourceManager.GetObject("back", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BackGround_NoStart
        {
            get
            {
                object obj = ResourceManager.GetObject("BackGround_NoStart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BackGround_Selected
        {
            get
            {
                object obj = ResourceManager.GetObject("BackGround_Selected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BackGround_Start
        {
            get
            {
                object obj = ResourceManager.GetObject("BackGround_Start", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BackGround_UnSelected
        {
            get
            {
                object obj = ResourceManager.GetObject("BackGround_UnSelected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BackGroundLine
        {
            get
            {
                object obj = ResourceManager.GetObject("BackGroundLine", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ClearQuestion
        {
            get
            {
                object obj = ResourceManager.GetObject("ClearQuestion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap completed
        {
            get
            {
                object obj = ResourceManager.GetObject("completed", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap doing
        {
            get
            {
                object obj = ResourceManager.GetObject("doing", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap doing_white
        {
            get
            {
                object obj = ResourceManager.GetObject("doing_white", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ExceptionHandling
        {
            get
            {
                object obj = ResourceManager.GetObject("ExceptionHandling", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ExpandDown
        {
            get
            {
                object obj = ResourceManager.GetObject("ExpandDown", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ExpandUp
        {
            get
            {
                object obj = ResourceManager.GetObject("ExpandUp", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Fold
        {
            get
            {
                object obj = ResourceManager.GetObject("Fold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Fold_Color
        {
            get
            {
                object obj = ResourceManager.GetObject("Fold_Color", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Folder
        {
            get
            {
                object obj = ResourceManager.GetObject("Folder", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap hide
        {
            get
            {
                object obj = ResourceManager.GetObject("hide", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Horn_Blue
        {
            get
            {
                object obj = ResourceManager.GetObject("Horn_Blue", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Horn_White
        {
            get
            {
                object obj = ResourceManager.GetObject("Horn_White", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap importfromfile
        {
            get
            {
                object obj = ResourceManager.GetObject("importfromfile", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap loading
        {
            get
            {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap login_close
        {
            get
            {
                object obj = ResourceManager.GetObject("login_close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap noStart
        {
            get
            {
                object obj = ResourceManager.GetObject("noStart", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap pass
        {
            get
            {
                object obj = ResourceManager.GetObject("pass", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ProcessArrow
        {
            get
            {
                object obj = ResourceManager.GetObject("ProcessArrow", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Refresh
        {
            get
            {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Return
        {
            get
            {
                object obj = ResourceManager.GetObject("Return", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ReturnEnter
        {
            get
            {
                object obj = ResourceManager.GetObject("ReturnEnter", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Selected
        {
            get
            {
                object obj = ResourceManager.GetObject("Selected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap show
        {
            get
            {
                object obj = ResourceManager.GetObject("show", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_00
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_00", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_01
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_02
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_03
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_04
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_1
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_2
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_3
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_4
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_5
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_6
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_Selected_7
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_Selected_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_00
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_00", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_01
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_02
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_03
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_03", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_04
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_04", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_1
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_2
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_3
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_3", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_4
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_4", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_5
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_5", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_6
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_6", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Step_UnSelected_7
        {
            get
            {
                object obj = ResourceManager.GetObject("Step_UnSelected_7", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Switch
        {
            get
            {
                object obj = ResourceManager.GetObject("Switch", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap templatenew
        {
            get
            {
                object obj = ResourceManager.GetObject("templatenew", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TemplateSelectedGray
        {
            get
            {
                object obj = ResourceManager.GetObject("TemplateSelectedGray", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Transparent
        {
            get
            {
                object obj = ResourceManager.GetObject("Transparent", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Unfold
        {
            get
            {
                object obj = ResourceManager.GetObject("Unfold", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap UnSelected
        {
            get
            {
                object obj = ResourceManager.GetObject("UnSelected", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Upload
        {
            get
            {
                object obj = ResourceManager.GetObject("Upload", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 对勾_g
        {
            get
            {
                object obj = ResourceManager.GetObject("对勾_g", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 对勾_w
        {
            get
            {
                object obj = ResourceManager.GetObject("对勾_w", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 工程
        {
            get
            {
                object obj = ResourceManager.GetObject("工程", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 服务
        {
            get
            {
                object obj = ResourceManager.GetObject("服务", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap 货物
        {
            get
            {
                object obj = ResourceManager.GetObject("货物", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
