// Stand-in for the host program's API (Autodesk.Revit.DB.Structure): the material of a structural element.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Steel = 1,
        Concrete = 2,
        Wood = 3,
    }
}
