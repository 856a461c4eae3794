// Stand-in for the Revit host (Autodesk.Revit.DB): reads and writes the stand-in's document files (.rvt) and family files (.rfa) as JSON.
//
// Document file (UTF-8 JSON; values in Revit internal units: feet, radians; an id of -1 or a missing id means none):
// { "VersionGUID": "…" (optional),
//   "Categories": [ { "Id": 39, "Name": "钢筋线", "Parent": "OST_Lines", "LineColor": [255, 0, 0], "LineWeight": { "Projection": 1 } } ]
//                 (optional: line styles, i.e. subcategories, and changed built-in categories, which have no "Parent"),
//   "Elements": [
//     { "Id": 1,  "Class": "Level", "Name": "标高 1", "Elevation": 0.0 },
//     { "Id": 2,  "Class": "View", "Name": "标高 1", "LevelId": 1, "HiddenIds": [] },
//     { "Id": 10, "Class": "Family", "Name": "预制梁", "Category": "OST_StructuralFraming",
//       "InstanceParameters": [ …parameters, with the defaults a new instance gets… ] },
//     { "Id": 11, "Class": "FamilySymbol", "FamilyId": 10, "Name": "KL1",
//       "Parameters": [ { "Name": "梁宽", "StorageType": "Double", "Value": 0.65616 } ] },
//     { "Id": 12, "Class": "NestedFamilyTypeReference", "FamilyId": 10, "FamilyName": "吊环-1", "Name": "吊环-1" },
//     { "Id": 20, "Class": "FamilyInstance", "SymbolId": 11, "LevelId": 1, "HostId": -1, "SuperComponentId": -1,
//       "Location": { "Point": [0, 0, 0] }, "HandOrientation": [1, 0, 0], "FacingOrientation": [0, 1, 0], "Mirrored": false,
//       "Parameters": [ … ], "Storage": { "<schema GUID>": { "<field>": "<value>" } },
//       "Solids": [ { "Box": [[0, 0, 0], [1, 1, 1]] } ] },
//     { "Id": 30, "Class": "FloorType", "Name": "常规 - 150mm", "FamilyName": "楼板" },   (WallType alike)
//     { "Id": 31, "Class": "Floor", "TypeId": 30, "LevelId": 1, "Parameters": [ … ] },    (Wall alike)
//     { "Id": 32, "Class": "Material", "Name": "混凝土" },
//     { "Id": 40, "Class": "GraphicsStyle", "Name": "钢筋线", "CategoryId": 39, "GraphicsStyleType": "Projection" }
//   ] }
// - Every element may have "Name", "LevelId", "Parameters", "Storage" (extensible storage: schema GUID → field → value)
//   and "Solids". A family instance is named after its type.
// - Parameter: "Name", "Value", "StorageType" (Double | Integer | String | ElementId; when left out it follows the value:
//   1.5 → Double, 3 → Integer, "a" → String), optional "BuiltIn" (a BuiltInParameter name) and, for a Double,
//   "DisplayUnitType" (DUT_MILLIMETERS, the default, for lengths; DUT_DECIMAL_DEGREES for angles; DUT_GENERAL for numbers).
//   A free-standing instance's level parameter (标高, or 参照标高 for structural framing) comes from its "LevelId".
// - Storage values: a string, number or bool for a simple field, an object of strings for a string → string map field.
// - Solid: { "Box": [min, max] } or { "Faces": [ { "Normal": [x,y,z], "Loops": [ [[x,y,z], …], … ] } ] } with planar
//   polygon faces, outward normals, the outer loop first. A Family's, FamilySymbol's or FamilyInstance's solids are in
//   family coordinates (an instance without its own takes its type's, then its family's); other elements' in model coordinates.
// - An instance's placement: origin "Location.Point", X axis "HandOrientation", Y axis "FacingOrientation", Z = X × Y
//   (or −X × Y when "Mirrored").
// Family file (*.rfa): the same form holding first the Family with its FamilySymbols and NestedFamilyTypeReferences; the ids
// are local to the file; the family takes the file's name. Any further Family, named by its "Name", is a shared family nested
// in the first and comes into the document with it, with its FamilySymbols; one the document already holds is kept or reloaded
// as IFamilyLoadOptions.OnSharedFamilyFound answers (kept when there are no options).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.Revit.ApplicationServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Autodesk.Revit.DB
{
    internal static class DocumentFile
    {
        #region 读
        internal static Document Open(Application application, string fileName)
        {
            string path = Path.GetFullPath(fileName);
            JObject root = JObject.Parse(File.ReadAllText(path));
            Document document = new Document(application, path);
            if ((string)root["VersionGUID"] != null)
            {
                document.VersionGuid = Guid.Parse((string)root["VersionGUID"]);
            }
            foreach (JObject item in Items(root, "Categories"))
            {
                Categories categories = document.Settings.Categories;
                ElementId id = new ElementId((int)item["Id"]);
                BuiltInCategory parent = ReadEnum(item, "Parent", BuiltInCategory.INVALID);
                Category category = parent != BuiltInCategory.INVALID ? categories.AddSubcategory(categories.get_Item(parent), (string)item["Name"], id, false)
                    : categories.Find(id) ?? throw new InvalidDataException("Unknown category " + id + ".");
                category.Changed = parent == BuiltInCategory.INVALID;
                if (item["LineColor"] is JArray color)
                {
                    category.lineColor = new Color((byte)color[0], (byte)color[1], (byte)color[2]);
                }
                foreach (JProperty weight in (item["LineWeight"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                {
                    category.LineWeights[(GraphicsStyleType)Enum.Parse(typeof(GraphicsStyleType), weight.Name)] = (int)weight.Value;
                }
            }
            Func<int, ElementId> map = i => new ElementId(i);
            foreach (JObject item in Items(root, "Elements"))
            {
                document.AddLoaded(ReadElement(item, map));
            }
            foreach (FamilyInstance instance in document.Elements.OfType<FamilyInstance>())
            {
                instance.AddLevelParameter();
            }
            return document;
        }

        internal static bool LoadFamily(Document document, string filename, IFamilyLoadOptions options, out Family family)
        {
            family = null;
            string path = Path.GetFullPath(filename);
            if (!File.Exists(path))
            {
                throw new ArgumentException("The family file " + path + " does not exist.");
            }
            if (!document.IsModifiable)
            {
                throw new InvalidOperationException("Loading a family needs an open transaction.");
            }
            List<JObject> items = Items(JObject.Parse(File.ReadAllText(path)), "Elements").ToList();
            List<JObject> families = items.Where(i => (string)i["Class"] == "Family").ToList();
            JObject familyItem = families.FirstOrDefault();
            if (familyItem == null || items.Any(i => !new[] { "Family", "FamilySymbol", "NestedFamilyTypeReference" }.Contains((string)i["Class"])))
            {
                throw new InvalidDataException(path + " must hold a Family with its FamilySymbols and NestedFamilyTypeReferences, then any shared Families with their FamilySymbols.");
            }
            string familyName = Path.GetFileNameWithoutExtension(path);
            Family existing = document.Elements.OfType<Family>().FirstOrDefault(f => f.Name == familyName);
            bool overwrite = false;
            Func<Family, bool> inUse = f => document.Elements.OfType<FamilyInstance>().Any(i => i.Symbol?.familyId == f.Id);
            if (existing != null)
            {
                if (options == null || !options.OnFamilyFound(inUse(existing), out overwrite))
                {
                    return false;
                }
            }
            // Each family of the file → the same-named family in the document (null when new) and whether its types' values are
            // overwritten; a shared family that the document keeps is left out.
            Func<JObject, JObject> owner = i => families.FirstOrDefault(f => (int)f["Id"] == ((string)i["Class"] == "Family" ? (int)i["Id"] : (int?)i["FamilyId"])) ?? familyItem;
            Dictionary<JObject, (Family Family, bool Overwrite)> found = new Dictionary<JObject, (Family, bool)> { [familyItem] = (existing, overwrite) };
            foreach (JObject sharedItem in families.Skip(1))
            {
                Family shared = document.Elements.OfType<Family>().FirstOrDefault(f => f.Name == (string)sharedItem["Name"]);
                bool sharedOverwrite = false;
                if (shared != null && (options == null || !options.OnSharedFamilyFound(shared, inUse(shared), out FamilySource source, out sharedOverwrite) || source == FamilySource.Project))
                {
                    items.RemoveAll(i => owner(i) == sharedItem);
                }
                found[sharedItem] = (shared, sharedOverwrite);
            }
            // File ids → document ids; on a reload a family, its same-named types and nested types keep theirs.
            Dictionary<int, ElementId> ids = new Dictionary<int, ElementId>();
            foreach (JObject item in items)
            {
                Family known = found[owner(item)].Family;
                Element match = known == null ? null : (string)item["Class"] == "Family" ? known
                    : (string)item["Class"] == "FamilySymbol" ? document.Elements.OfType<FamilySymbol>().FirstOrDefault(s => s.familyId == known.Id && s.Name == (string)item["Name"])
                    : (Element)document.Elements.OfType<NestedFamilyTypeReference>().FirstOrDefault(n => n.familyId == known.Id && n.Name == (string)item["Name"] && n.FamilyName == (string)item["FamilyName"]);
                ids[(int)item["Id"]] = match != null ? match.Id : document.NewElementId();
            }
            Func<int, ElementId> map = i => ids.TryGetValue(i, out ElementId id) ? id : ElementId.InvalidElementId;
            foreach (JObject item in items)
            {
                Element read = ReadElement(item, map);
                Element current = document.GetElement(read.Id);
                if (item == familyItem)
                {
                    read.name = familyName;
                }
                if (current == null)
                {
                    document.AddElement(read);
                }
                else if (current is Family currentFamily)
                {
                    List<Parameter> oldDefaults = currentFamily.instanceParameters;
                    List<Solid> oldSolids = currentFamily.solids;
                    document.Modify(currentFamily, () =>
                    {
                        currentFamily.instanceParameters = oldDefaults;
                        currentFamily.solids = oldSolids;
                    });
                    currentFamily.instanceParameters = ((Family)read).instanceParameters.Select(p => p.CopyFor(currentFamily)).ToList();
                    currentFamily.solids = read.solids;
                }
                else if (found[owner(item)].Overwrite)
                {
                    OverwriteParameters(current, read.parameters);
                }
            }
            family = (Family)document.GetElement(map((int)familyItem["Id"]));
            return true;
        }

        /// <summary>Sets the element's parameters to the values read (adding those it lacks), recorded in the open transaction.</summary>
        private static void OverwriteParameters(Element element, List<Parameter> values)
        {
            List<Parameter> oldList = element.parameters.ToList();
            Dictionary<Parameter, object> oldValues = element.parameters.ToDictionary(p => p, p => p.value);
            element.document.Modify(element, () =>
            {
                element.parameters = oldList;
                foreach (KeyValuePair<Parameter, object> old in oldValues)
                {
                    old.Key.value = old.Value;
                }
            });
            foreach (Parameter value in values)
            {
                Parameter target = element.parameters.FirstOrDefault(p => p.Definition.Name == value.Definition.Name && p.StorageType == value.StorageType);
                if (target != null)
                {
                    target.value = value.value;
                }
                else
                {
                    element.parameters.Add(value.CopyFor(element));
                }
            }
        }

        /// <summary>The named enum value at the key, or the fallback when the key is missing or null.</summary>
        private static T ReadEnum<T>(JToken item, string key, T fallback)
        {
            string text = (string)item[key];
            return text == null ? fallback : (T)Enum.Parse(typeof(T), text);
        }

        private static IEnumerable<JObject> Items(JToken token, string key)
        {
            return (token[key] as JArray ?? new JArray()).Cast<JObject>();
        }

        private static Element ReadElement(JObject item, Func<int, ElementId> map)
        {
            string className = (string)item["Class"];
            Element element;
            switch (className)
            {
                case "Level": element = new Level { elevation = (double?)item["Elevation"] ?? 0 }; break;
                case "View": element = new View { hiddenIds = new HashSet<ElementId>((item["HiddenIds"] as JArray ?? new JArray()).Select(i => map((int)i))) }; break;
                case "Family": element = new Family(); break;
                case "FamilySymbol": element = new FamilySymbol { familyId = ReadId(item, "FamilyId", map) }; break;
                case "NestedFamilyTypeReference": element = new NestedFamilyTypeReference { familyId = ReadId(item, "FamilyId", map), familyName = (string)item["FamilyName"] ?? "" }; break;
                case "FamilyInstance": element = ReadInstance(item, map); break;
                case "FloorType": element = new FloorType(); break;
                case "WallType": element = new WallType(); break;
                case "Floor": element = new Floor { typeId = ReadId(item, "TypeId", map) }; break;
                case "Wall": element = new Wall { typeId = ReadId(item, "TypeId", map) }; break;
                case "Material": element = new Material(); break;
                case "GraphicsStyle":
                    element = new GraphicsStyle
                    {
                        categoryId = ReadId(item, "CategoryId", map),
                        styleType = ReadEnum(item, "GraphicsStyleType", GraphicsStyleType.Projection)
                    };
                    break;
                default: throw new InvalidDataException("Unknown element class \"" + className + "\".");
            }
            element.id = ReadId(item, "Id", map);
            element.name = (string)item["Name"] ?? "";
            element.levelId = ReadId(item, "LevelId", map);
            element.parameters = ReadParameters(item["Parameters"], element, map);
            element.storage = ReadStorage(item["Storage"] as JObject);
            element.solids = item["Solids"] is JArray solids ? solids.Cast<JObject>().Select(ReadSolid).ToList() : null;
            if (element is Family family)
            {
                family.category = ReadEnum(item, "Category", BuiltInCategory.INVALID);
                family.instanceParameters = ReadParameters(item["InstanceParameters"], family, map);
            }
            if (element is ElementType type && !(element is FamilySymbol))
            {
                type.familyName = (string)item["FamilyName"] ?? "";
            }
            return element;
        }

        private static FamilyInstance ReadInstance(JObject item, Func<int, ElementId> map)
        {
            XYZ x = ReadXYZ(item["HandOrientation"]) ?? XYZ.BasisX, y = ReadXYZ(item["FacingOrientation"]) ?? XYZ.BasisY;
            XYZ z = x.CrossProduct(y) * ((bool?)item["Mirrored"] == true ? -1 : 1);
            return new FamilyInstance
            {
                symbolId = ReadId(item, "SymbolId", map),
                hostId = ReadId(item, "HostId", map),
                superComponentId = ReadId(item, "SuperComponentId", map),
                transform = new Transform(x, y, z, ReadXYZ(item["Location"]?["Point"]) ?? XYZ.Zero)
            };
        }

        private static ElementId ReadId(JToken item, string key, Func<int, ElementId> map)
        {
            JToken token = item[key];
            return token == null || token.Type == JTokenType.Null || (int)token == -1 ? ElementId.InvalidElementId : map((int)token);
        }

        private static List<Parameter> ReadParameters(JToken token, Element owner, Func<int, ElementId> map)
        {
            List<Parameter> result = new List<Parameter>();
            foreach (JObject item in (token as JArray ?? new JArray()).Cast<JObject>())
            {
                JToken value = item["Value"];
                StorageType storageType = (string)item["StorageType"] != null ? ReadEnum(item, "StorageType", StorageType.None)
                    : value?.Type == JTokenType.Float ? StorageType.Double : value?.Type == JTokenType.Integer ? StorageType.Integer
                    : value?.Type == JTokenType.String ? StorageType.String : StorageType.None;
                bool none = value == null || value.Type == JTokenType.Null;
                object typed;
                switch (storageType)
                {
                    case StorageType.Double: typed = none ? 0.0 : (double)value; break;
                    case StorageType.Integer: typed = none ? 0 : (int)value; break;
                    case StorageType.String: typed = none ? "" : (string)value; break;
                    case StorageType.ElementId: typed = ReadId(item, "Value", map); break;
                    default: typed = null; break;
                }
                result.Add(new Parameter(owner, (string)item["Name"], storageType, typed, ReadEnum(item, "BuiltIn", BuiltInParameter.INVALID),
                    ReadEnum(item, "DisplayUnitType", DisplayUnitType.DUT_MILLIMETERS)));
            }
            return result;
        }

        private static Dictionary<Guid, Dictionary<string, object>> ReadStorage(JObject token)
        {
            Dictionary<Guid, Dictionary<string, object>> result = new Dictionary<Guid, Dictionary<string, object>>();
            foreach (JProperty schema in token?.Properties() ?? Enumerable.Empty<JProperty>())
            {
                result[Guid.Parse(schema.Name)] = ((JObject)schema.Value).Properties().ToDictionary(f => f.Name, f =>
                    f.Value.Type == JTokenType.Integer ? (int)f.Value : f.Value.Type == JTokenType.Float ? (double)f.Value
                    : f.Value.Type == JTokenType.Boolean ? (bool)f.Value
                    : f.Value is JObject map ? map.Properties().ToDictionary(k => k.Name, k => (string)k.Value) : (object)(string)f.Value);
            }
            return result;
        }

        private static Solid ReadSolid(JObject item)
        {
            if (item["Box"] is JArray box)
            {
                return Solid.CreateBox(ReadXYZ(box[0]), ReadXYZ(box[1]));
            }
            return new Solid(Items(item, "Faces").Select(f => new PlanarFace(ReadXYZ(f["Normal"]), ((JArray)f["Loops"]).Select(l => l.Select(ReadXYZ)))));
        }

        private static XYZ ReadXYZ(JToken token)
        {
            return token == null || token.Type == JTokenType.Null ? null : new XYZ((double)token[0], (double)token[1], (double)token[2]);
        }
        #endregion

        #region 写
        internal static void Write(Document document, string fileName)
        {
            JObject root = new JObject
            {
                ["VersionGUID"] = document.VersionGuid.ToString(),
                ["Categories"] = new JArray(document.Settings.Categories.All.Where(c => c.Parent != null || c.Changed).Select(WriteCategory)),
                ["Elements"] = new JArray(document.Elements.Select(WriteElement))
            };
            // Number arrays (points, id lists) go on one line.
            string text = Regex.Replace(root.ToString(Formatting.Indented), @"\[[\s\d.eE+,-]*\]", m => Regex.Replace(m.Value, @"\s+", " ").Replace("[ ", "[").Replace(" ]", "]"));
            File.WriteAllText(fileName, text, new UTF8Encoding(false));
        }

        private static JObject WriteCategory(Category category)
        {
            JObject item = new JObject { ["Id"] = category.Id.IntegerValue, ["Name"] = category.Name };
            if (category.Parent != null)
            {
                item["Parent"] = ((BuiltInCategory)category.Parent.Id.IntegerValue).ToString();
            }
            item["LineColor"] = new JArray(category.LineColor.Red, category.LineColor.Green, category.LineColor.Blue);
            item["LineWeight"] = new JObject(category.LineWeights.Select(w => new JProperty(w.Key.ToString(), w.Value)));
            return item;
        }

        private static JObject WriteElement(Element element)
        {
            JObject item = new JObject { ["Id"] = element.Id.IntegerValue, ["Class"] = element.GetType().Name };
            if (!(element is FamilyInstance))
            {
                item["Name"] = element.name;
            }
            if (element.LevelId != ElementId.InvalidElementId)
            {
                item["LevelId"] = element.LevelId.IntegerValue;
            }
            switch (element)
            {
                case Level level:
                    item["Elevation"] = level.elevation;
                    break;
                case View view:
                    item["HiddenIds"] = new JArray(view.hiddenIds.Select(i => i.IntegerValue));
                    break;
                case Family family:
                    if (family.category != BuiltInCategory.INVALID)
                    {
                        item["Category"] = family.category.ToString();
                    }
                    item["InstanceParameters"] = WriteParameters(family.instanceParameters);
                    break;
                case FamilySymbol symbol:
                    item["FamilyId"] = symbol.familyId.IntegerValue;
                    break;
                case ElementType type:
                    item["FamilyName"] = type.familyName;
                    break;
                case NestedFamilyTypeReference nested:
                    item["FamilyId"] = nested.familyId.IntegerValue;
                    item["FamilyName"] = nested.familyName;
                    break;
                case FamilyInstance instance:
                    Transform t = instance.transform;
                    item["SymbolId"] = instance.symbolId.IntegerValue;
                    item["HostId"] = instance.hostId.IntegerValue;
                    item["SuperComponentId"] = instance.superComponentId.IntegerValue;
                    item["Location"] = new JObject { ["Point"] = WriteXYZ(t.Origin) };
                    item["HandOrientation"] = WriteXYZ(t.BasisX);
                    item["FacingOrientation"] = WriteXYZ(t.BasisY);
                    item["Mirrored"] = instance.Mirrored;
                    break;
                case Floor floor:
                    item["TypeId"] = floor.typeId.IntegerValue;
                    break;
                case GraphicsStyle style:
                    item["CategoryId"] = style.categoryId.IntegerValue;
                    item["GraphicsStyleType"] = style.styleType.ToString();
                    break;
                case Wall wall:
                    item["TypeId"] = wall.typeId.IntegerValue;
                    break;
            }
            List<Parameter> parameters = element.parameters.Where(p => !(element is FamilyInstance && p.IsLevelParameter)).ToList();
            if (parameters.Count > 0)
            {
                item["Parameters"] = WriteParameters(parameters);
            }
            if (element.storage.Count > 0)
            {
                item["Storage"] = new JObject(element.storage.Select(s => new JProperty(s.Key.ToString(), new JObject(s.Value.Select(f =>
                    new JProperty(f.Key, f.Value is Dictionary<string, string> map ? new JObject(map.Select(k => new JProperty(k.Key, k.Value))) : f.Value))))));
            }
            if (element.solids != null)
            {
                item["Solids"] = new JArray(element.solids.Select(s => s.Box != null ? new JObject { ["Box"] = new JArray(s.Box.Select(WriteXYZ)) } : new JObject
                {
                    ["Faces"] = new JArray(s.Faces.Cast<PlanarFace>().Select(f => new JObject
                    {
                        ["Normal"] = WriteXYZ(f.FaceNormal),
                        ["Loops"] = new JArray(f.Loops.Select(l => new JArray(l.Select(WriteXYZ))))
                    }))
                }));
            }
            return item;
        }

        private static JArray WriteParameters(List<Parameter> parameters)
        {
            return new JArray(parameters.Select(p =>
            {
                JObject item = new JObject { ["Name"] = p.Definition.Name, ["StorageType"] = p.StorageType.ToString() };
                item["Value"] = p.value is ElementId id ? id.IntegerValue : p.value == null ? JValue.CreateNull() : JToken.FromObject(p.value);
                if (p.BuiltInParameter != BuiltInParameter.INVALID)
                {
                    item["BuiltIn"] = p.BuiltInParameter.ToString();
                }
                if (p.StorageType == StorageType.Double && p.DisplayUnitType != DisplayUnitType.DUT_MILLIMETERS)
                {
                    item["DisplayUnitType"] = p.DisplayUnitType.ToString();
                }
                return item;
            }));
        }

        private static JArray WriteXYZ(XYZ p)
        {
            return new JArray(p.X, p.Y, p.Z);
        }
        #endregion
    }
}
