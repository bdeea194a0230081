/*
 * Loads one of three helper assemblies from the Windows system directory by reading its bytes,
 * finds a fixed interface class in it, creates an instance and calls its methods by name through
 * reflection. A caller picks the assembly with a number (1, 2 or 3), gets the Type from
 * GetTypeComm and an object from GetInstanceComm. It then passes both to a CommonReflect overload
 * with the method name and arguments. The overloads differ only in how they pack the argument: as
 * a JObject, as a dictionary parsed from JSON text, or as the raw string.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using Pridevio.Utils;
using Newtonsoft.Json.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace TalreRex.Utils
{
    internal class PRIDEVIOService_Reflect
    {
        /// <summary>
        /// The methods here do not read this field: each CommonReflect overload has a parameter of
        /// the same name that hides it.
        /// </summary>
        internal static object InstanceOB = null;

        internal static string logFile = string.Empty;
        internal static RegistryKey vRegistryKey = null;

        internal static string interopSetCertPath_utcseal = Environment.SystemDirectory + "\\PRIDEVIOSeal.dll";
        internal static string interopSetCertPath_privedor = Environment.SystemDirectory + "\\PriveDor.dll";
        internal static string interopSetCertPath_utccrypt = Environment.SystemDirectory + "\\PRIDEVIOCrypt.dll";

        internal static string className_service = "PriveDor.BLL.PRIDEVIO_InterFace";
        internal static string className_adobeseal = "PRIDEVIOSeal.BLL.PRIDEVIO_InterFace";
        internal static string className_crypt = "PRIDEVIOCrypt.BLL.PRIDEVIO_InterFace";

        /// <summary>
        /// Each entry maps a name to a string array: the first element is a number in text form,
        /// the second a method name, and the rest that method's parameter names; GetPKCS10, for
        /// example, lists six.
        /// </summary>
        internal static Dictionary<string, string[]> functions_list = new Dictionary<string, string[]>
            {
                {"ChkKeyPin",new string[]{"1","ChkKeyPin","pin"}},
                {"GetPKCS10",new string[]{"1","GetPKCS10","certType","dn","cspName","keyLength","keyAlgorithm","hashAlg"}}
            };

        internal static object CommonReflect(string method, Type assType, object InstanceOB
            , Type[] types = null, object[] paras = null)
        {
            object returnValue = null;
            try
            {
                MethodInfo m = null;
                // Without a signature, GetMethod matches by name alone and throws
                // AmbiguousMatchException for an overloaded method, while passing types selects
                // one overload; if nothing matches, m is null and Invoke throws
                // NullReferenceException.
                if (types == null)
                {
                    m = assType.GetMethod(method);
                }
                else
                {
                    m = assType.GetMethod(method, types);
                }

                // InstanceOB may be null only for a static method, and paras must match the
                // target's parameter count and types or Invoke throws.
                returnValue = m.Invoke(InstanceOB, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return returnValue;
        }
        
        /// <summary>
        /// The as cast turns a non-JObject argument into a null entry, and a null argument means no
        /// arguments at all, so the target must then take none.
        /// </summary>
        internal static object CommonReflect(string method, Type assType, object InstanceOB, object pars)
        {
            object[] paras = pars != null ? new object[] { pars as JObject } : null;
            return CommonReflect(method, assType, InstanceOB, null, paras);
        }

        /// <summary>
        /// Overload resolution sends any string argument here rather than to the object overload,
        /// so the text is parsed as JSON and passed as one dictionary; e.g. {"pin":"1234"} arrives
        /// as a dictionary with key pin.
        /// </summary>
        internal static object CommonReflect(string method, Type assType, object InstanceOB, string pars)
        {
            var paras = new object[] { Pridevio.Utils.JsonUtil.Deserialize<Dictionary<string, object>>(pars) };
            return CommonReflect(method, assType, InstanceOB, null, paras);
        }

        /// <summary>
        /// Passes the string unchanged, for targets that take the JSON text themselves.
        /// </summary>
        internal static object CommonReflectStr(string method, Type assType, object InstanceOB, string pars)
        {
            var paras = new object[] { pars };
            return CommonReflect(method, assType, InstanceOB, null, paras);
        }

        /// <summary>
        /// Maps 1 to PriveDor.dll, 2 to PRIDEVIOCrypt.dll and 3 to PRIDEVIOSeal.dll; any other
        /// number leaves the path empty and File.ReadAllBytes throws.
        /// </summary>
        internal static Assembly GetAss(int DllType)
        {
            string interopSetCertPath = string.Empty;
            if (DllType == 1)
            {
                interopSetCertPath = interopSetCertPath_privedor;
            }
            else if (DllType == 2)
            {
                interopSetCertPath = interopSetCertPath_utccrypt;
            }
            else if (DllType == 3)
            {
                interopSetCertPath = interopSetCertPath_utcseal;
            }
            byte[] bt = File.ReadAllBytes(interopSetCertPath);
            // Loading from a byte array does not lock the file, but each call produces a separate
            // assembly, so types from two calls are not equal.
            Assembly assLoad = Assembly.Load(bt);
            return assLoad;
        }

        /// <summary>
        /// Uses the same number-to-file mapping as GetAss and pairs it with that assembly's
        /// interface class name; GetType returns null if the class is absent.
        /// </summary>
        internal static Type GetTypeComm(int DllType)
        {
            string interopSetCertPath = string.Empty;
            string className = string.Empty;
            if (DllType == 1)
            {
                interopSetCertPath = interopSetCertPath_privedor;
                className = className_service;
            }
            else if (DllType == 2)
            {
                interopSetCertPath = interopSetCertPath_utccrypt;
                className = className_crypt;
            }
            else if (DllType == 3)
            {
                interopSetCertPath = interopSetCertPath_utcseal;
                className = className_adobeseal;
            }
            byte[] bt = File.ReadAllBytes(interopSetCertPath);
            Assembly assLoad = Assembly.Load(bt);
            Type assType = assLoad.GetType(className);
            return assType;
        }

        /// <summary>
        /// The type needs a public parameterless constructor, and a null type throws.
        /// </summary>
        internal static object GetInstanceComm(Type assType)
        {
            object InstanceOB = Activator.CreateInstance(assType);
            return InstanceOB;
        }
    }
}
