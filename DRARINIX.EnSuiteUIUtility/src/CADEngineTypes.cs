namespace DRARINIX.EnSuiteUIUtility
{
    // Types of the CAD/graphics engine that appear here only in interface signatures. The engine
    // that fills them is not part of this library.

    public interface IEntityTree
    {
    }

    public interface ITreeItem
    {
    }

    public interface ICCEUBOCollection
    {
    }

    public class PickEntityDetail
    {
    }

    public class DiceEntity
    {
    }

    public enum EntityBit
    {
        NONE = 0
    }

    public enum ENTITYTYPE
    {
        NONE = 0
    }

    public enum DRAWCATEGORY
    {
        GEOMETRY = 0
    }

    public enum DISPLAYCONTROLPROFILE
    {
        IMMEDIATE = 0,
        COREPROFILE = 1
    }
}
