/*
 * A node in a tree of project categories, holding a display name, a category type, a count and its
 * child nodes.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BiddingAndProcurementProject.Common;

namespace WELRITEC.BiddingAndProcurementProject.Model
{
    public class ProjectCateInfo
    {
        public String Name
        {
            get;
            set;
        }

        public EnumHelper.Category Type
        {
            get;
            set;
        }

        public int Count
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as an empty list, so a new node has no children. Because the field is public, it
        /// can still be replaced with null.
        /// </summary>
        public List<ProjectCateInfo> ProjectCateInfoList = new List<ProjectCateInfo>();
    }
}
