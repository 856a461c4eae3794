using System.Linq;

namespace BeePC_Service
{
    /// <summary>
    /// 项目参数设置
    /// </summary>
    public interface IProjectSet
    {
        /// <summary>
        /// 按标题取项目信息内容，无此项时为 null
        /// </summary>
        string GetProjectInfo(string name);
    }

    /// <summary>
    /// 项目参数设置（ProjectInfo 表）
    /// </summary>
    public class ProjectSetBll : IProjectSet
    {
        private readonly ServiceData data;

        public ProjectSetBll(ServiceData data)
        {
            this.data = data;
        }

        /// <summary>
        /// 按标题取项目信息内容，如 "容重"、"叠合板工程量设置"；无此项时为 null
        /// </summary>
        /// <param name="name">标题</param>
        /// <returns></returns>
        public string GetProjectInfo(string name)
        {
            return data.ProjectInfo.FirstOrDefault(p => p.Title == name)?.Content;
        }
    }
}
