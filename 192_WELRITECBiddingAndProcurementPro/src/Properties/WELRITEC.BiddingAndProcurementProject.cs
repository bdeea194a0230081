/*
 * Exposes the assembly's embedded bitmaps and its application settings as static properties.
 * Resources creates one ResourceManager for this assembly's resource set the first time it is
 * needed. Each bitmap property asks that manager for an object by its key, passing the culture
 * held in Culture, and casts the result to Bitmap. Settings holds a single synchronized
 * ApplicationSettingsBase instance, reached through Default. Setting Culture before reading a
 * bitmap changes which localized resource set the lookup consults.
 */
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Configuration;

namespace WELRITEC.BiddingAndProcurementProject.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        /// <summary>
        /// Cached manager, created on the first read of ResourceManager and reused by every later
        /// bitmap lookup.
        /// </summary>
        private static ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is assigned, and null makes lookups use the current UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor does nothing, because every member is static and no instance is needed
        /// to read resources.
        /// </summary>
        internal Resources()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                // No manager is built until a resource is first requested, so loading the type
                // alone does no resource work.
                if ((resourceMan == null))
                {
                    // The base name must match the embedded resource name, namespace plus
                    // Properties.Resources, or lookups throw MissingManifestResourceException.
                    ResourceManager temp = new ResourceManager("WELRITEC.BiddingAndProcurementProject.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Assigning this affects every bitmap property read afterwards, because each one passes
        /// resourceCulture to GetObject.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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
        
        internal static Bitmap BidReadme
        {
            get
            {
                // GetObject returns null when no resource set has the key, and the cast then
                // yields null without throwing. A stored object that is not a Bitmap makes the
                // cast throw InvalidCastException.
                object obj = ResourceManager.GetObject("BidReadme", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap Close
        {
            get
            {
                // Same lookup pattern as BidReadme, with the key "Close".
                object obj = ResourceManager.GetObject("Close", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap DeleTender
        {
            get
            {
                // The key is the exact string "DeleTender", so renaming the resource without
                // changing this string returns null.
                object obj = ResourceManager.GetObject("DeleTender", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap down
        {
            get
            {
                // Keys match case-sensitively by default, so the lowercase "down" differs from a
                // key spelled "Down".
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap enterPrj
        {
            get
            {
                object obj = ResourceManager.GetObject("enterPrj", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap enterPrj_s
        {
            get
            {
                // A key separate from "enterPrj", so each of the two names returns its own image.
                object obj = ResourceManager.GetObject("enterPrj_s", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap goLogin
        {
            get
            {
                object obj = ResourceManager.GetObject("goLogin", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap loading
        {
            get
            {
                // A fresh Bitmap object is fetched from the manager on each read, and nothing here
                // caches it.
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap NoContent
        {
            get
            {
                object obj = ResourceManager.GetObject("NoContent", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap nodata
        {
            get
            {
                // "nodata" and "NoContent" are two different keys, each with its own property.
                object obj = ResourceManager.GetObject("nodata", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap OnProcessCount
        {
            get
            {
                object obj = ResourceManager.GetObject("OnProcessCount", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap pm
        {
            get
            {
                object obj = ResourceManager.GetObject("pm", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap project
        {
            get
            {
                object obj = ResourceManager.GetObject("project", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap project_s
        {
            get
            {
                // Paired with "project" in the same way that "enterPrj_s" is paired with
                // "enterPrj".
                object obj = ResourceManager.GetObject("project_s", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap Refresh
        {
            get
            {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap refresh1
        {
            get
            {
                // "Refresh" and "refresh1" are separate keys, and each property reads only its
                // own.
                object obj = ResourceManager.GetObject("refresh1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap Return
        {
            get
            {
                object obj = ResourceManager.GetObject("Return", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap Search
        {
            get
            {
                object obj = ResourceManager.GetObject("Search", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap search1
        {
            get
            {
                // "search1" is its own key, separate from "Search".
                object obj = ResourceManager.GetObject("search1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap TodayCount
        {
            get
            {
                object obj = ResourceManager.GetObject("TodayCount", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap TotalCount
        {
            get
            {
                object obj = ResourceManager.GetObject("TotalCount", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        
        internal static Bitmap turn
        {
            get
            {
                // The last bitmap property, and it uses the same GetObject-and-cast lookup as all
                // the others.
                object obj = ResourceManager.GetObject("turn", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.6.0." +
        "0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        /// <summary>
        /// Synchronized wraps a new Settings in a thread-synchronized wrapper, and it is created
        /// once when the type initializes.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Returns the same wrapped instance on every read, so all callers share one settings
        /// object.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
