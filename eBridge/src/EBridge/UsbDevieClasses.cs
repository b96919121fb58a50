/*
 * Enumerations for the type of a state file and for its existence status.
 */
namespace eBridge
{


    public enum AT00TypeDef_StateFileType
    {
        Random = 1,
        Serial,
        Custom
    }

    public enum AT00TypeDef_ExistanceStatusTypes
    {
        Loaded = 0,
        Created = 1,
        Deleted = 2
    }


}
