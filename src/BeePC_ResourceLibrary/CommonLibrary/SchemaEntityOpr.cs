using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace BeePC_ResourceLibrary.CommonLibrary
{
    /// <summary>
    /// 图元扩展数据：以“名称→字符串”的映射保存在图元的扩展存储（Extensible Storage）中
    /// </summary>
    public class SchemaEntityOpr
    {
        private static readonly Guid SchemaGuid = new Guid("6A3F1C52-2E7B-4C1D-9B55-0D8E4F7A2B91");
        private const string SchemaName = "BeePC_Params";
        private const string FieldName = "Params";

        private readonly Dictionary<string, string> parms = new Dictionary<string, string>();

        /// <summary>
        /// 读入图元上已保存的扩展数据
        /// </summary>
        public SchemaEntityOpr(Element element)
        {
            Entity entity = element.GetEntity(GetSchema());
            if (entity != null && entity.IsValid())
            {
                IDictionary<string, string> stored = entity.Get<IDictionary<string, string>>(FieldName);
                if (stored != null)
                {
                    foreach (KeyValuePair<string, string> pair in stored)
                    {
                        parms[pair.Key] = pair.Value;
                    }
                }
            }
        }

        /// <summary>
        /// 取值，未保存过时为 null
        /// </summary>
        public string GetParm(string name)
        {
            string value;
            return parms.TryGetValue(name, out value) ? value : null;
        }

        /// <summary>
        /// 设值（SaveTo 后才写入图元）
        /// </summary>
        public void SetParm(string name, string value)
        {
            parms[name] = value;
        }

        /// <summary>
        /// 把全部值写入图元，需在事务中调用
        /// </summary>
        public void SaveTo(Element element)
        {
            Entity entity = new Entity(GetSchema());
            entity.Set<IDictionary<string, string>>(FieldName, new Dictionary<string, string>(parms));
            element.SetEntity(entity);
        }

        private static Schema GetSchema()
        {
            Schema schema = Schema.Lookup(SchemaGuid);
            if (schema == null)
            {
                SchemaBuilder builder = new SchemaBuilder(SchemaGuid);
                builder.SetSchemaName(SchemaName);
                builder.AddMapField(FieldName, typeof(string), typeof(string));
                schema = builder.Finish();
            }
            return schema;
        }
    }
}
