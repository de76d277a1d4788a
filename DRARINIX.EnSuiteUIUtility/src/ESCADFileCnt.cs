/*
 * Defines usage counters per format and per feature as structs of bytes, plus the enum that
 * indexes the feature counters. Sequential layout with Pack = 1 leaves no padding, so each counter
 * is one byte at its field position: ESCADFileCnt is 29 bytes and ESCADFeatCnt is 26.
 */
using System.Runtime.InteropServices;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Per-format use counters; the field order is the byte layout of the usage report.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ESCADFileCnt
    {
        /// <summary>
        /// Offset 0; each following field sits one byte further, so reordering or inserting a field
        /// shifts every later offset in the report.
        /// </summary>
        public byte ACIS;
        public byte AUTODESK;
        public byte CATIAV4;
        public byte CATIAV5;
        public byte CATIAV6;
        public byte CGR;
        public byte CLOUD;
        public byte IGES;
        public byte INVENTOR;
        public byte JT;
        public byte PARASOLID;
        public byte PDF;
        public byte PROENGINEER;
        public byte RHINO;
        public byte SKP;
        public byte SOLIDEDGE;
        public byte SOLIDWORKS;
        public byte STEP;
        public byte STL;
        public byte UNIGRAPHICS;
        public byte VDA;
        /// <summary>
        /// The Q-prefixed fields from here to QV6 take offsets 21 to 28.
        /// </summary>
        public byte QINV;
        public byte QJT;
        public byte QPROE;
        public byte QSE;
        public byte QSW;
        public byte QUG;
        public byte QV5;
        public byte QV6;
    }

    /// <summary>
    /// Per-feature use counters, in the order of CADFeature.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ESCADFeatCnt
    {
        /// <summary>
        /// Each counter holds 0 to 255, and its byte offset equals the matching CADFeature value.
        /// </summary>
        public byte BoundingBox;
        public byte ApplyMaterial;
        public byte AssemblyRelations;
        public byte NewPublishFile;
        public byte InsertTextBox;
        public byte InsertPictureBox;
        public byte FootPrint;
        public byte Distance_Angle;
        public byte Length_Radius;
        public byte Volume_Weight;
        public byte Area_Perimeter;
        public byte Distance;
        public byte BatchTranslator;
        public byte ModelCompare;
        public byte DraftAnalysis;
        public byte UndercutAnalysis;
        public byte CreateReferences;
        public byte Annotations;
        public byte FlattenAssembly;
        public byte InsertComponent;
        public byte MoveComponent;
        public byte AssemblyInterference;
        public byte ChangeAppearances;
        public byte SectionView;
        public byte MetadataManager;
        public byte BOM;
    }

    /// <summary>
    /// Values run 0 to 25 in the same order as the ESCADFeatCnt fields, so a value is its counter's
    /// byte offset: MODEL_COMPARE is 13, the offset of ModelCompare.
    /// </summary>
    public enum CADFeature
    {
        BOUNDING_BOX = 0,
        APPLY_MATERIAL,
        ASSEMBLY_RELATIONS,
        NEW_PUBLISHER_FILE,
        INSERT_TEXT_BOX,
        INSERT_PICTURE_BOX,
        FOOT_PRINT,
        DISTANCE_ANGLE,
        LENGTH_RADIUS,
        VOLUME_WEIGHT,
        AREA_PERIMETER,
        DISTANCE,
        BATCH_TRANSLATOR,
        MODEL_COMPARE,
        DRAFT_ANALYSIS,
        UNDERCUT_ANALYSIS,
        CREATE_REFERENCES,
        ANNOTATIONS,
        FLATTEN_ASSEMBLY,
        INSERT_COMPONENTS,
        MOVE_COMPONENTS,
        ASSEMBLY_INTERFERENCE,
        CHANGE_APPEARANCES,
        SECTION_VIEW,
        METADATA_MANAGER,
        /// <summary>
        /// Maps to BOM, the last byte; a new feature must be added at the end of both types to keep
        /// them aligned.
        /// </summary>
        BILLOFMATERIALS
    }
}
