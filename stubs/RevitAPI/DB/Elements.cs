// Stand-in for the Revit host (Autodesk.Revit.DB): the elements of the in-memory document (families, types, placed instances, levels, views ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Imitates Revit's element classes over an in-memory document. Each element keeps its id,
    /// name, level id, parameters, extensible-storage values and optional solids in internal
    /// fields. Getters such as Symbol, Family, Host and GenLevel look up the element for a stored
    /// id in the owning document. Setters and methods that change state (renaming, activating,
    /// hiding, setting an entity) first pass the document's Modify a callback that restores the old
    /// value, and then change the field. DependsOn reports which elements refer to a given id, and
    /// GetLocalSolids falls back from an instance's own solids to its type's, then to its family's.
    /// </summary>
    public class ElementId
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public static ElementId InvalidElementId { get; } = new ElementId(-1);

        public int IntegerValue { get; }

        public static bool operator ==(ElementId a, ElementId b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(ElementId a, ElementId b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is ElementId other && other.IntegerValue == IntegerValue;
        }

        public override int GetHashCode()
        {
            return IntegerValue;
        }

        public override string ToString()
        {
            return IntegerValue.ToString();
        }
    }

    public class Location
    {
        internal Location()
        {
        }
    }

    public class LocationPoint : Location
    {
        internal LocationPoint(XYZ point, double rotation)
        {
            Point = point;
            Rotation = rotation;
        }

        public XYZ Point { get; }

        /// <summary>Angle of the element's X axis about Z, 0..2π.</summary>
        public double Rotation { get; }
    }

    /// <summary>
    /// An element of a document: id, name, parameters by name, extensible-storage entities and (for the stand-in) plain solids.
    /// </summary>
    public class Element
    {
        internal Document document;
        internal ElementId id = ElementId.InvalidElementId;
        internal string name = "";
        internal ElementId levelId = ElementId.InvalidElementId;
        internal List<Parameter> parameters = new List<Parameter>();
        /// <summary>Extensible-storage values: schema GUID → field name → value.</summary>
        internal Dictionary<Guid, Dictionary<string, object>> storage = new Dictionary<Guid, Dictionary<string, object>>();
        /// <summary>Solids read from the document file; family coordinates for families, types and instances, model coordinates otherwise.</summary>
        internal List<Solid> solids;
        internal bool deleted;

        internal Element()
        {
        }

        public ElementId Id
        {
            get { return id; }
        }

        public Document Document
        {
            get { return document; }
        }

        public bool IsValidObject
        {
            get { return !deleted && document != null && document.IsValidObject; }
        }

        public ElementId LevelId
        {
            get { return levelId; }
        }

        /// <summary>
        /// Elements that do not override this, such as levels, views and materials, report no
        /// category here, unlike Revit, where a level, for example, belongs to the Levels category.
        /// </summary>
        public virtual Category Category
        {
            get { return null; }
        }

        public virtual Location Location
        {
            get { return null; }
        }

        /// <summary>Renaming needs an open transaction; a type or family name must stay unique.</summary>
        public virtual string Name
        {
            get { return name; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentException("The name may not be empty.");
                }
                if (value == name)
                {
                    return;
                }
                if (IsNameTaken(value))
                {
                    throw new ArgumentException("The name \"" + value + "\" is already in use.");
                }
                string old = name;
                document.Modify(this, () => name = old);
                name = value;
            }
        }

        /// <summary>Whether a sibling (same family, or same kind of element) already has the name.</summary>
        internal virtual bool IsNameTaken(string newName)
        {
            return false;
        }

        /// <summary>Whether the element must go when the element <paramref name="other"/> is deleted.</summary>
        internal virtual bool DependsOn(ElementId other)
        {
            return levelId == other;
        }

        public ParameterSet Parameters
        {
            get { return new ParameterSet(parameters); }
        }

        /// <summary>All parameters of the element with the given name.</summary>
        public IList<Parameter> GetParameters(string name)
        {
            return parameters.Where(p => p.Definition.Name == name).ToList();
        }

        public Parameter LookupParameter(string name)
        {
            return parameters.FirstOrDefault(p => p.Definition.Name == name);
        }

        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            return parameters.FirstOrDefault(p => p.BuiltInParameter == parameterId && parameterId != BuiltInParameter.INVALID);
        }

        /// <summary>The element's solids, or null when it has none.</summary>
        public GeometryElement get_Geometry(Options options)
        {
            List<Solid> own = GetLocalSolids();
            if (own == null)
            {
                return null;
            }
            GeometryElement local = new GeometryElement(own.Select((s, i) => (GeometryObject)(options.ComputeReferences ? s.WithReferences(id, i) : s)));
            FamilyInstance instance = this as FamilyInstance;
            return instance == null ? local : new GeometryElement(new GeometryObject[] { new GeometryInstance(local, instance.GetTotalTransform()) });
        }

        internal virtual List<Solid> GetLocalSolids()
        {
            return solids;
        }

        /// <summary>The planar face a reference of this element names, in model coordinates.</summary>
        internal PlanarFace GetModelFace(Reference reference)
        {
            List<Solid> local = GetLocalSolids();
            if (reference.ElementId != id || local == null || reference.SolidIndex >= local.Count)
            {
                return null;
            }
            Solid solid = this is Instance instance ? local[reference.SolidIndex].Transformed(instance.transform) : local[reference.SolidIndex];
            return solid.GetFace(reference.FaceIndex) as PlanarFace;
        }

        /// <summary>Model elements can be hidden in a view; types, families, levels and views cannot.</summary>
        public bool CanBeHidden(View view)
        {
            return IsValidObject && (this is FamilyInstance || this is Floor || this is Wall);
        }

        public bool IsHidden(View view)
        {
            return view.hiddenIds.Contains(id);
        }

        /// <summary>The element's entity of the schema; an invalid entity when the element has none.</summary>
        public Entity GetEntity(Schema schema)
        {
            Dictionary<string, object> values;
            return storage.TryGetValue(schema.GUID, out values) ? new Entity(schema, values) : new Entity();
        }

        public void SetEntity(Entity entity)
        {
            if (!entity.IsValid())
            {
                throw new ArgumentException("The entity is not valid.");
            }
            Guid guid = entity.Schema.GUID;
            Dictionary<string, object> old;
            bool had = storage.TryGetValue(guid, out old);
            document.Modify(this, () =>
            {
                if (had)
                {
                    storage[guid] = old;
                }
                else
                {
                    storage.Remove(guid);
                }
            });
            storage[guid] = new Dictionary<string, object>(entity.Values);
        }

        /// <summary>A copy of the element with its own parameters and storage, not yet in a document.</summary>
        internal Element Copy()
        {
            Element copy = (Element)MemberwiseClone();
            copy.id = ElementId.InvalidElementId;
            copy.deleted = false;
            copy.parameters = parameters.Select(p => p.CopyFor(copy)).ToList();
            copy.storage = storage.ToDictionary(s => s.Key, s => new Dictionary<string, object>(s.Value));
            return copy;
        }
    }

    public class ElementType : Element
    {
        internal string familyName = "";

        internal ElementType()
        {
        }

        public virtual string FamilyName
        {
            get { return familyName; }
        }

        internal override bool IsNameTaken(string newName)
        {
            return document.Elements.Any(e => e != this && e.GetType() == GetType() && e.Name == newName);
        }

        /// <summary>A new type with this type's values under a new name.</summary>
        public ElementType Duplicate(string name)
        {
            if (string.IsNullOrEmpty(name) || IsNameTaken(name))
            {
                throw new ArgumentException("The name \"" + name + "\" is empty or already in use.");
            }
            ElementType copy = (ElementType)Copy();
            copy.name = name;
            document.AddElement(copy);
            return copy;
        }
    }

    public class FamilySymbol : ElementType
    {
        internal ElementId familyId = ElementId.InvalidElementId;

        internal FamilySymbol()
        {
        }

        public Family Family
        {
            get { return document.GetElement(familyId) as Family; }
        }

        public override string FamilyName
        {
            get { return Family?.Name ?? ""; }
        }

        public override Category Category
        {
            get { return Family?.Category; }
        }

        public bool IsActive { get; private set; }

        public void Activate()
        {
            if (IsActive)
            {
                return;
            }
            document.Modify(this, () => IsActive = false);
            IsActive = true;
        }

        internal override bool IsNameTaken(string newName)
        {
            return document.Elements.OfType<FamilySymbol>().Any(s => s != this && s.familyId == familyId && s.Name == newName);
        }

        internal override bool DependsOn(ElementId other)
        {
            return familyId == other || base.DependsOn(other);
        }

        internal override List<Solid> GetLocalSolids()
        {
            return solids ?? Family?.solids;
        }
    }

    public class Family : Element
    {
        internal BuiltInCategory category = BuiltInCategory.INVALID;
        /// <summary>The instance parameters, with their default values, that a new instance of the family gets.</summary>
        internal List<Parameter> instanceParameters = new List<Parameter>();

        internal Family()
        {
        }

        public override Category Category
        {
            get { return category == BuiltInCategory.INVALID ? null : document.Settings.Categories.get_Item(category); }
        }

        public ISet<ElementId> GetFamilySymbolIds()
        {
            return new HashSet<ElementId>(document.Elements.OfType<FamilySymbol>().Where(s => s.familyId == id).Select(s => s.Id));
        }

        /// <summary>
        /// The values a family-type parameter of this family's types can take: the nested family types
        /// (<see cref="NestedFamilyTypeReference"/>) that the family holds.
        /// </summary>
        public ISet<ElementId> GetFamilyTypeParameterValues(ElementId parameterId)
        {
            bool isFamilyTypeParameter = document.Elements.OfType<FamilySymbol>().Where(s => s.familyId == id)
                .SelectMany(s => s.parameters).Any(p => p.StorageType == StorageType.ElementId && p.Id == parameterId);
            if (!isFamilyTypeParameter)
            {
                throw new ArgumentException("The parameter is not a family type parameter of this family.");
            }
            return new HashSet<ElementId>(document.Elements.OfType<NestedFamilyTypeReference>().Where(n => n.familyId == id).Select(n => n.Id));
        }

        internal override bool IsNameTaken(string newName)
        {
            return document.Elements.OfType<Family>().Any(f => f != this && f.Name == newName);
        }
    }

    /// <summary>
    /// A type of a family nested in a loaded family (a possible value of a family-type parameter).
    /// </summary>
    public class NestedFamilyTypeReference : Element
    {
        internal ElementId familyId = ElementId.InvalidElementId;
        internal string familyName = "";

        internal NestedFamilyTypeReference()
        {
        }

        public string FamilyName
        {
            get { return familyName; }
        }

        public string TypeName
        {
            get { return name; }
        }

        internal override bool DependsOn(ElementId other)
        {
            return familyId == other || base.DependsOn(other);
        }
    }

    public class Instance : Element
    {
        /// <summary>Placement: origin = location point, BasisX = hand, BasisY = facing.</summary>
        internal Transform transform = Transform.Identity;

        internal Instance()
        {
        }

        public Transform GetTotalTransform()
        {
            return new Transform(transform);
        }
    }

    public class FamilyInstance : Instance
    {
        internal ElementId symbolId = ElementId.InvalidElementId;
        internal ElementId hostId = ElementId.InvalidElementId;
        internal ElementId superComponentId = ElementId.InvalidElementId;

        internal FamilyInstance()
        {
        }

        public FamilySymbol Symbol
        {
            get { return document.GetElement(symbolId) as FamilySymbol; }
        }

        /// <summary>An instance is named after its type and cannot be renamed.</summary>
        public override string Name
        {
            get { return Symbol?.Name ?? ""; }
            set { throw new InvalidOperationException("A family instance takes the name of its type."); }
        }

        public override Category Category
        {
            get { return Symbol?.Category; }
        }

        /// <summary>
        /// Every family instance gets a LocationPoint here, with its rotation taken from the
        /// placement's X axis, unlike Revit, where line-based instances such as structural beams
        /// have a LocationCurve.
        /// </summary>
        public override Location Location
        {
            get { return new LocationPoint(transform.Origin, XYZ.BasisX.AngleOnPlaneTo(transform.BasisX, XYZ.BasisZ)); }
        }

        public Element Host
        {
            get { return document.GetElement(hostId); }
        }

        /// <summary>The instance this one is nested in (a shared nested family), or null.</summary>
        public Element SuperComponent
        {
            get { return document.GetElement(superComponentId); }
        }

        public ICollection<ElementId> GetSubComponentIds()
        {
            return document.Elements.OfType<FamilyInstance>().Where(f => f.superComponentId == id).Select(f => f.Id).ToList();
        }

        public XYZ HandOrientation
        {
            get { return transform.BasisX; }
        }

        public XYZ FacingOrientation
        {
            get { return transform.BasisY; }
        }

        public bool Mirrored
        {
            get { return transform.Determinant < 0; }
        }

        /// <summary>The family geometry in family coordinates, without the placement.</summary>
        public GeometryElement GetOriginalGeometry(Options options)
        {
            List<Solid> local = GetLocalSolids();
            return local == null ? null : new GeometryElement(local.Select((s, i) => (GeometryObject)(options.ComputeReferences ? s.WithReferences(id, i) : s)));
        }

        internal override List<Solid> GetLocalSolids()
        {
            return solids ?? Symbol?.GetLocalSolids();
        }

        /// <summary>An instance placed on a level by itself gets the level parameter: 参照标高 for structural framing, 标高 otherwise.</summary>
        internal void AddLevelParameter()
        {
            if (levelId == ElementId.InvalidElementId || hostId != ElementId.InvalidElementId || superComponentId != ElementId.InvalidElementId || parameters.Any(p => p.IsLevelParameter))
            {
                return;
            }
            bool framing = Category?.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralFraming;
            parameters.Add(new Parameter(this, framing ? "参照标高" : "标高", StorageType.ElementId, levelId, framing ? BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM : BuiltInParameter.FAMILY_LEVEL_PARAM));
        }

        internal override bool DependsOn(ElementId other)
        {
            return symbolId == other || hostId == other || superComponentId == other || base.DependsOn(other);
        }
    }

    public class Level : Element
    {
        internal double elevation;

        internal Level()
        {
        }

        /// <summary>Elevation in feet.</summary>
        public double Elevation
        {
            get { return elevation; }
        }
    }

    public class FloorType : ElementType
    {
        internal FloorType()
        {
        }

        public override Category Category
        {
            get { return document.Settings.Categories.get_Item(BuiltInCategory.OST_Floors); }
        }
    }

    public class Floor : Element
    {
        internal ElementId typeId = ElementId.InvalidElementId;

        internal Floor()
        {
        }

        public override Category Category
        {
            get { return document.Settings.Categories.get_Item(BuiltInCategory.OST_Floors); }
        }

        internal override bool DependsOn(ElementId other)
        {
            return typeId == other || base.DependsOn(other);
        }
    }

    public class WallType : ElementType
    {
        internal WallType()
        {
        }

        public override Category Category
        {
            get { return document.Settings.Categories.get_Item(BuiltInCategory.OST_Walls); }
        }
    }

    public class Wall : Element
    {
        internal ElementId typeId = ElementId.InvalidElementId;

        internal Wall()
        {
        }

        public WallType WallType
        {
            get { return document.GetElement(typeId) as WallType; }
        }

        public override Category Category
        {
            get { return document.Settings.Categories.get_Item(BuiltInCategory.OST_Walls); }
        }

        internal override bool DependsOn(ElementId other)
        {
            return typeId == other || base.DependsOn(other);
        }
    }

    public class Material : Element
    {
        internal Material()
        {
        }
    }

    /// <summary>
    /// How the lines of a category (or line style) are drawn in projection or in cut.
    /// </summary>
    public class GraphicsStyle : Element
    {
        internal ElementId categoryId = ElementId.InvalidElementId;
        internal GraphicsStyleType styleType;

        internal GraphicsStyle()
        {
        }

        public Category GraphicsStyleCategory
        {
            get { return document.Settings.Categories.Find(categoryId); }
        }

        internal override bool DependsOn(ElementId other)
        {
            return categoryId == other || base.DependsOn(other);
        }
    }

    public class View : Element
    {
        internal HashSet<ElementId> hiddenIds = new HashSet<ElementId>();

        internal View()
        {
        }

        /// <summary>The level of a plan view, or null.</summary>
        public Level GenLevel
        {
            get { return document.GetElement(levelId) as Level; }
        }

        public void HideElements(ICollection<ElementId> elementIds)
        {
            SetHidden(elementIds, true);
        }

        public void UnhideElements(ICollection<ElementId> elementIds)
        {
            SetHidden(elementIds, false);
        }

        private void SetHidden(ICollection<ElementId> elementIds, bool hide)
        {
            foreach (ElementId elementId in elementIds)
            {
                Element element = document.GetElement(elementId);
                if (element == null || !element.CanBeHidden(this))
                {
                    throw new ArgumentException("Element " + elementId + " cannot be hidden in the view.");
                }
            }
            HashSet<ElementId> old = new HashSet<ElementId>(hiddenIds);
            document.Modify(this, () => hiddenIds = old);
            foreach (ElementId elementId in elementIds)
            {
                if (hide)
                {
                    hiddenIds.Add(elementId);
                }
                else
                {
                    hiddenIds.Remove(elementId);
                }
            }
        }
    }

    public class Color
    {
        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
    }

    /// <summary>
    /// The elements handed to an external command.
    /// </summary>
    public class ElementSet : IEnumerable
    {
        private readonly List<Element> items = new List<Element>();

        public int Size
        {
            get { return items.Count; }
        }

        public bool Insert(Element element)
        {
            if (items.Contains(element))
            {
                return false;
            }
            items.Add(element);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
