/*
 * Reads a JSON data file next to the assembly on each construction and deserializes it into a
 * single ServiceData object. Both ProjectSetBll and FactoryProductBll receive that same object, so
 * they query shared in-memory tables. The doc argument is not used.
 */
using Autodesk.Revit.DB;
using Newtonsoft.Json;
using System.IO;

namespace BeePC_Service
{
    /// <summary>
    /// 数据服务工厂：项目参数设置与构件产品选用。
    /// 数据读自本程序集旁的 BeePC_Service.json（表名与 [TableName] 相同）。
    /// </summary>
    public class DBFactoryService
    {
        /// <summary>
        /// 数据文件名
        /// </summary>
        private const string DataFileName = "BeePC_Service.json";

        /// <summary>
        /// 项目参数设置
        /// </summary>
        public IProjectSet IProjectSet { get; private set; }

        /// <summary>
        /// 构件产品选用
        /// </summary>
        public IFactoryProduct IFactoryProduct { get; private set; }

        /// <summary>
        /// 构造：读取数据文件
        /// </summary>
        /// <param name="doc">当前文档（各文档共用同一数据文件）</param>
        public DBFactoryService(Document doc)
        {
            // CodeBase is a URI, and Uri.LocalPath turns it into a file path. A missing file makes
            // File.ReadAllText throw out of the constructor.
            string path = Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(DBFactoryService).Assembly.CodeBase).LocalPath), DataFileName);
            // A table missing from the JSON keeps the empty list that ServiceData initialises it
            // with.
            ServiceData data = JsonConvert.DeserializeObject<ServiceData>(File.ReadAllText(path));
            IProjectSet = new ProjectSetBll(data);
            IFactoryProduct = new FactoryProductBll(data);
        }
    }
}
