using System;
using System.Collections.Generic;
using WELRITEC.BiddingAndProcurementProject.Common;

namespace WELRITEC.BiddingAndProcurementProject.Model
{
    /// <summary>
    /// 招采项目导航 样式信息
    /// </summary>
    public class ProjectCateInfo
    {
        /// <summary>
        /// 导航名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 导航类型（项目状态）
        /// </summary>
        public EnumHelper.Category Type { get; set; }
        /// <summary>
        /// 每种状态项目个数
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 存放项目信息
        /// </summary>
        public List<ProjectCateInfo> ProjectCateInfoList=new List<ProjectCateInfo>();
    }
}
