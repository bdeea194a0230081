/*
 * Fallback template handler that Factory.CreateProjectBasicInfo creates when no matching
 * "{name}Info" class exists; it keeps the base file lookup, while applying or saving throws
 * NotSupportedException.
 */
using System;

using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.MaterialsManager.Models;
using File=System.IO.File;
using Object=System.Object;
using WELRITEC.Membership.Common;

using System.IO;

namespace WELRITEC.MaterialsManager
{
    public class DefaultTemplateInfo : ITemplatePathInfo
    {
        public override void ApplyTemplate(string templatesPath)
        {
            throw new NotSupportedException();
        }

        public override void SaveAsTemplate(string templatesPath)
        {
            throw new NotSupportedException();
        }

    }
}
