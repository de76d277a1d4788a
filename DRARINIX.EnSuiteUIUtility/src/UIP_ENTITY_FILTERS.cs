/*
 * Entity processing filter bits, one per kind from solid to PMI, with NONE as 0. The values are
 * powers of two so they combine: solid | sheet gives 3. Without [Flags], ToString prints 3 for
 * that value.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public enum UIP_ENTITY_FILTERS
    {
            UIP_PROCESS_ENTITIES_NONE = 0x00000000,
            UIP_PROCESS_SOLID_ENTITIES = 0x00000001,
            UIP_PROCESS_SHEET_ENTITIES = 0x00000002,
            UIP_PROCESS_WIREFRAME_ENTITIES = 0x00000004,
            UIP_PROCESS_POINT_ENTITIES = 0x00000008,
            UIP_PROCESS_DATUM_ENTITIES = 0x00000010, //Reference entities
            UIP_PROCESS_SKETCH_ENTITIES = 0x00000020,
            UIP_PROCESS_FACET_ENTITIES = 0x00000040,
            UIP_PROCESS_PMI_ENTITIES = 0x00000080    
    }
}
