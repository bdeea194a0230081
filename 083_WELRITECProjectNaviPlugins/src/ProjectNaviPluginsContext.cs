/*
 * Lazily creates one shared instance per process that holds a mutable list of
 * ProjectDetailInfoNavi entries for callers to read and fill.
 */
using WELRITEC.ProjectManagerV2Models;
using System;
using System.Collections.Generic;

namespace WELRITEC.ProjectNaviPlugins
{
    public class ProjectNaviPluginsContext
    {
        private static readonly Object obj = new object();

        static ProjectNaviPluginsContext ProjectDetailInfoNavi = null;

        public static ProjectNaviPluginsContext Instance
        {
            get
            {

                if (ProjectDetailInfoNavi == null)
                {
                    lock (obj)
                    {
                        // Checked again under the lock so two threads that both saw null don't
                        // each create an instance.
                        if (ProjectDetailInfoNavi == null)
                        {
                            ProjectDetailInfoNavi = new ProjectNaviPluginsContext();
                        }
                    }
                }

                return ProjectDetailInfoNavi;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to get an object; the list starts empty, not null.
        /// </summary>
        private ProjectNaviPluginsContext()
        {
            detailList = new List<ProjectDetailInfoNavi>();
        }

        public List<ProjectDetailInfoNavi> detailList { get; set; }
    }
}
