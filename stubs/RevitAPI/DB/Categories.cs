// Stand-in for the Revit host (Autodesk.Revit.DB): the document's categories and their line styles (subcategories with colour, weight and graphics styles).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// This stub declares only seven categories and INVALID, unlike Revit's BuiltInCategory, which
    /// has hundreds.
    /// </summary>
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_Lines = -2000051,
        OST_Stairs = -2000120,
        OST_GenericModel = -2000151,
        OST_StructuralFraming = -2001320,
        OST_StructuralColumns = -2001330
    }

    public enum GraphicsStyleType
    {
        Projection,
        Cut
    }

    public class Settings
    {
        internal Settings(Document document)
        {
            Categories = new Categories(document);
        }

        public Categories Categories { get; }
    }

    /// <summary>
    /// The built-in categories (one object each per document) and the subcategories made under them.
    /// </summary>
    public class Categories
    {
        private static readonly Dictionary<BuiltInCategory, string> Names = new Dictionary<BuiltInCategory, string>
        {
            { BuiltInCategory.OST_Walls, "墙" }, { BuiltInCategory.OST_Floors, "楼板" }, { BuiltInCategory.OST_Lines, "线" },
            { BuiltInCategory.OST_Stairs, "楼梯" }, { BuiltInCategory.OST_GenericModel, "常规模型" },
            { BuiltInCategory.OST_StructuralFraming, "结构框架" }, { BuiltInCategory.OST_StructuralColumns, "结构柱" }
        };

        private readonly Document document;
        private readonly Dictionary<BuiltInCategory, Category> builtIn = new Dictionary<BuiltInCategory, Category>();

        internal Categories(Document document)
        {
            this.document = document;
        }

        public Category get_Item(BuiltInCategory categoryId)
        {
            Category category;
            if (!builtIn.TryGetValue(categoryId, out category))
            {
                category = new Category(document, new ElementId((int)categoryId), Names[categoryId], null);
                builtIn[categoryId] = category;
            }
            return category;
        }

        /// <summary>A new subcategory with its projection and cut graphics styles (needs an open transaction).</summary>
        public Category NewSubcategory(Category parentCategory, string name)
        {
            if (parentCategory.Parent != null || string.IsNullOrEmpty(name) || parentCategory.Subcategories.ContainsKey(name))
            {
                throw new ArgumentException("A subcategory needs a top-level parent and a new, non-empty name.");
            }
            return AddSubcategory(parentCategory, name, document.NewElementId(), true);
        }

        internal Category AddSubcategory(Category parent, string name, ElementId id, bool inTransaction)
        {
            document.ReserveId(id);
            Category subcategory = new Category(document, id, name, parent);
            if (inTransaction)
            {
                document.Modify(null, () => parent.Subcategories.Remove(name));
                foreach (GraphicsStyleType type in Enum.GetValues(typeof(GraphicsStyleType)))
                {
                    document.AddElement(new GraphicsStyle { name = name, categoryId = id, styleType = type });
                }
            }
            parent.Subcategories[name] = subcategory;
            return subcategory;
        }

        /// <summary>The category (built-in, or a subcategory of one used so far) with the id, or null.</summary>
        internal Category Find(ElementId id)
        {
            return All.FirstOrDefault(c => c.Id == id);
        }

        internal IEnumerable<Category> All
        {
            get
            {
                return Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>().Where(c => c != BuiltInCategory.INVALID).Select(get_Item)
                    .SelectMany(c => new[] { c }.Concat(c.Subcategories.Values)).ToList();
            }
        }
    }

    public class Category
    {
        private readonly Document document;
        internal Color lineColor = new Color(0, 0, 0);
        internal readonly Dictionary<string, Category> Subcategories = new Dictionary<string, Category>();
        internal readonly Dictionary<GraphicsStyleType, int> LineWeights = new Dictionary<GraphicsStyleType, int>();
        internal bool Changed;

        internal Category(Document document, ElementId id, string name, Category parent)
        {
            this.document = document;
            Id = id;
            Name = name;
            Parent = parent;
        }

        /// <summary>A built-in category's id is the (int) of its BuiltInCategory.</summary>
        public ElementId Id { get; }

        public string Name { get; }

        internal Category Parent { get; }

        public CategoryNameMap SubCategories
        {
            get { return new CategoryNameMap(Subcategories); }
        }

        /// <summary>Set inside a transaction.</summary>
        public Color LineColor
        {
            get { return lineColor; }
            set
            {
                Color old = lineColor;
                bool oldChanged = Changed;
                document.Modify(null, () =>
                {
                    lineColor = old;
                    Changed = oldChanged;
                });
                lineColor = value;
                Changed = true;
            }
        }

        /// <summary>Line weight 1..16 of the projection or cut lines; set inside a transaction.</summary>
        public void SetLineWeight(int lineWeight, GraphicsStyleType graphicsStyleType)
        {
            if (lineWeight < 1 || lineWeight > 16)
            {
                throw new ArgumentOutOfRangeException(nameof(lineWeight), "A line weight is 1 to 16.");
            }
            int old;
            bool had = LineWeights.TryGetValue(graphicsStyleType, out old), oldChanged = Changed;
            document.Modify(null, () =>
            {
                if (had)
                {
                    LineWeights[graphicsStyleType] = old;
                }
                else
                {
                    LineWeights.Remove(graphicsStyleType);
                }
                Changed = oldChanged;
            });
            LineWeights[graphicsStyleType] = lineWeight;
            Changed = true;
        }

        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType graphicsStyleType)
        {
            return document.Elements.OfType<GraphicsStyle>().FirstOrDefault(g => g.categoryId == Id && g.styleType == graphicsStyleType);
        }
    }

    public class CategoryNameMap
    {
        private readonly Dictionary<string, Category> items;

        internal CategoryNameMap(Dictionary<string, Category> items)
        {
            this.items = items;
        }

        public bool Contains(string key)
        {
            return items.ContainsKey(key);
        }

        public Category get_Item(string key)
        {
            return items[key];
        }
    }
}
