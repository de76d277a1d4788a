/*
 * Counts how often each CAD format is viewed or translated and how often each feature is used, and
 * builds a one-line description of the machine. Callers report events through
 * FillCADFileFeatStructForSelected and FillESCADFileCntStructForViewAndSaveAS; each matching call
 * raises one byte field in one of three tally objects, capped at 255, and one integer total that
 * has no cap. Callers later read the tally objects through the get...Object methods, turn them
 * into raw bytes with ConvertCADFileStructToByteArray, and read the totals through the Get...Cnt
 * methods. No method here resets any count, so tallies keep growing for the life of the instance.
 * GetSystemInformation does not use the counters and reads the environment again on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Globalization;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Holds all tallies in instance fields, so each instance counts separately and two instances
    /// never share counts.
    /// </summary>
    public class ESCADFileFormatInfo
    {
        /// <summary>
        /// Tallies for formats reported with bCADActivity true. Some formats have a second,
        /// Q-prefixed field that quick views raise instead of the main field.
        /// </summary>
        private ESCADFileCnt m_strViewCADFormat;        
        /// <summary>
        /// Tallies for formats reported with bCADActivity false. bQuickView has no effect on this
        /// object.
        /// </summary>
        private ESCADFileCnt m_strTransCADFormat;        
        /// <summary>
        /// Per-feature tallies raised by FillCADFileFeatStructForSelected, one byte field per
        /// feature.
        /// </summary>
        private ESCADFeatCnt m_strCADFeat;

        //Calculate the View,Translate and Feature Count for the structure
        private int m_iEntViewCnt;
        /// <summary>
        /// m_iEntTransCnt, like m_iEntViewCnt above it, rises once for every call that matched a
        /// known format on its branch. Quick views count toward m_iEntViewCnt too. These totals
        /// keep rising after the byte fields stop at 255, so a total can exceed the sum of the
        /// bytes.
        /// </summary>
        private int m_iEntTransCnt;
        /// <summary>
        /// Rises once for every recognized feature value, even when that feature's byte is already
        /// 255. Unrecognized values leave it unchanged.
        /// </summary>
        private int m_iCADFeatCnt;

        /// <summary>
        /// Creates the three tally objects. The integer totals start at zero by the language
        /// default, and creating a new instance is the only way to start counting again.
        /// </summary>
        public ESCADFileFormatInfo()
        {
            m_strViewCADFormat = new ESCADFileCnt();            
            m_strTransCADFormat = new ESCADFileCnt();            
            m_strCADFeat = new ESCADFeatCnt();
        }

        /// <summary>
        /// Returns the object held in m_strViewCADFormat. Pass it to
        /// ConvertCADFileStructToByteArray to get its bytes as they stand at the time of that call.
        /// </summary>
        public ESCADFileCnt getCADViewStructObject()
        {
            return m_strViewCADFormat;
        }

        /// <summary>
        /// Returns the translation tally object held in m_strTransCADFormat, which is the
        /// counterpart of the view object.
        /// </summary>
        public ESCADFileCnt getCADTransStructObject()
        {
            return m_strTransCADFormat;
        }

        /// <summary>
        /// Returns the feature tally object held in m_strCADFeat. FillCADFileFeatStructForSelected
        /// is the only method here that changes it.
        /// </summary>
        public ESCADFeatCnt getCADFeatStruObject()
        {
            return m_strCADFeat;
        }

        /// <summary>
        /// Copies an object's unmanaged (marshaled) representation into a managed byte array. The
        /// array length and field order come from the type's marshaling layout, not from its
        /// managed form.
        /// </summary>
        private byte[] ToByteArray(object str)
        {            
            // Marshal.SizeOf measures the unmanaged layout of the object's runtime type. It throws
            // ArgumentException when that type cannot be marshaled as an unmanaged structure, so
            // str must be a layout-bearing struct or class.
            int size = Marshal.SizeOf(str);
            byte[] arr = new byte[size];
         
            // StructureToPtr can only write to a pointer, so the bytes go into a temporary
            // unmanaged block first. Copy then moves exactly size bytes into arr before the block
            // is freed.
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(str, ptr, true);
            Marshal.Copy(ptr, arr, 0, size);
            Marshal.FreeHGlobal(ptr);
            return arr;
        }

        /// <summary>
        /// Turns a string of two-character hex pairs into bytes by looking up each pair in a table,
        /// rather than parsing numbers.
        /// </summary>
        private byte[] HexaStrToByteArray(string str)
        {            
            // Builds the table on every call. The keys are the uppercase two-digit forms "00"
            // through "FF", each mapped to its byte value, giving 256 entries.
            Dictionary<string, byte> hexindex = new Dictionary<string, byte>();
            for (int i = 0; i <= 255; i++)
                hexindex.Add(i.ToString("X2"), (byte)i);

            List<byte> hexres = new List<byte>();
            // Reads the string two characters at a time. For "0AFF", i=0 takes "0A" and adds 10,
            // then i=2 takes "FF" and adds 255, giving {10, 255}. A lowercase pair such as "ff" is
            // not a key, so the indexer throws KeyNotFoundException. An odd length makes the last
            // Substring throw ArgumentOutOfRangeException. An empty string returns an empty array.
            for (int i = 0; i < str.Length; i += 2)
                hexres.Add(hexindex[str.Substring(i, 2)]);

            return hexres.ToArray();
        }

        /// <summary>
        /// Find the selected feature and increment the count
        /// </summary>
        /// <param name="istrCADFeat"></param>
        public void FillCADFileFeatStructForSelected(int istrCADFeat)
        {
            // Switches on the integer value of a CADFeature member. A value that matches no case
            // changes nothing, neither a byte field nor m_iCADFeatCnt.
            switch (istrCADFeat)
            {
                // Every case follows the same pattern: raise the total, then raise the feature's
                // byte only while it is below 255. After 300 BOUNDING_BOX calls, BoundingBox holds
                // 255 and m_iCADFeatCnt holds 300.
                case (int)CADFeature.BOUNDING_BOX:
                    m_iCADFeatCnt++;
                    // This check is what caps the byte. Without it, (byte)(255 + 1) would wrap to
                    // 0 in the default unchecked context and lose the count.
                    if (m_strCADFeat.BoundingBox < 255)
                    {
                        m_strCADFeat.BoundingBox =
                            (byte)(m_strCADFeat.BoundingBox + 1);
                    }
                    break;
                case (int)CADFeature.APPLY_MATERIAL:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.ApplyMaterial < 255)
                    {
                        m_strCADFeat.ApplyMaterial =
                            (byte)(m_strCADFeat.ApplyMaterial + 1);
                    }
                    break;
                case (int)CADFeature.ASSEMBLY_RELATIONS:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.AssemblyRelations < 255)
                    {
                        m_strCADFeat.AssemblyRelations =
                            (byte)(m_strCADFeat.AssemblyRelations + 1);
                    }
                    break;
                case (int)CADFeature.NEW_PUBLISHER_FILE:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.NewPublishFile < 255)
                    {
                        m_strCADFeat.NewPublishFile =
                            (byte)(m_strCADFeat.NewPublishFile + 1);
                    }
                    break;
                case (int)CADFeature.INSERT_TEXT_BOX:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.InsertTextBox < 255)
                    {
                        m_strCADFeat.InsertTextBox =
                            (byte)(m_strCADFeat.InsertTextBox + 1);
                    }
                    break;
                case (int)CADFeature.INSERT_PICTURE_BOX:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.InsertPictureBox < 255)
                    {
                        m_strCADFeat.InsertPictureBox =
                            (byte)(m_strCADFeat.InsertPictureBox + 1);
                    }
                    break;
                case (int)CADFeature.FOOT_PRINT:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.FootPrint < 255)
                    {
                        m_strCADFeat.FootPrint =
                            (byte)(m_strCADFeat.FootPrint + 1);
                    }
                    break;
                // DISTANCE_ANGLE and DISTANCE below are separate cases with separate fields, so
                // one use never raises the other.
                case (int)CADFeature.DISTANCE_ANGLE:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.Distance_Angle < 255)
                    {
                        m_strCADFeat.Distance_Angle =
                            (byte)(m_strCADFeat.Distance_Angle + 1);
                    }
                    break;
                case (int)CADFeature.LENGTH_RADIUS:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.Length_Radius < 255)
                    {
                        m_strCADFeat.Length_Radius =
                            (byte)(m_strCADFeat.Length_Radius + 1);
                    }
                    break;
                case (int)CADFeature.VOLUME_WEIGHT:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.Volume_Weight < 255)
                    {
                        m_strCADFeat.Volume_Weight =
                            (byte)(m_strCADFeat.Volume_Weight + 1);
                    }
                    break;
                case (int)CADFeature.AREA_PERIMETER:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.Area_Perimeter < 255)
                    {
                        m_strCADFeat.Area_Perimeter =
                            (byte)(m_strCADFeat.Area_Perimeter + 1);
                    }
                    break;
                case (int)CADFeature.DISTANCE:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.Distance < 255)
                    {
                        m_strCADFeat.Distance =
                            (byte)(m_strCADFeat.Distance + 1);
                    }
                    break;
                case (int)CADFeature.BATCH_TRANSLATOR:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.BatchTranslator < 255)
                    {
                        m_strCADFeat.BatchTranslator =
                            (byte)(m_strCADFeat.BatchTranslator + 1);
                    }
                    break;
                case (int)CADFeature.MODEL_COMPARE:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.ModelCompare < 255)
                    {
                        m_strCADFeat.ModelCompare =
                            (byte)(m_strCADFeat.ModelCompare + 1);
                    }
                    break;
                case (int)CADFeature.DRAFT_ANALYSIS:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.DraftAnalysis < 255)
                    {
                        m_strCADFeat.DraftAnalysis =
                            (byte)(m_strCADFeat.DraftAnalysis + 1);
                    }
                    break;
                case (int)CADFeature.UNDERCUT_ANALYSIS:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.UndercutAnalysis < 255)
                    {
                        m_strCADFeat.UndercutAnalysis =
                            (byte)(m_strCADFeat.UndercutAnalysis + 1);
                    }
                    break;
                case (int)CADFeature.CREATE_REFERENCES:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.CreateReferences < 255)
                    {
                        m_strCADFeat.CreateReferences =
                            (byte)(m_strCADFeat.CreateReferences + 1);
                    }
                    break;
                // Same capped increment as the other cases. The blank line inside the block has no
                // effect.
                case (int)CADFeature.ANNOTATIONS:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.Annotations < 255)
                    {

                        m_strCADFeat.Annotations =
                            (byte)(m_strCADFeat.Annotations + 1);
                    }
                    break;
                case (int)CADFeature.FLATTEN_ASSEMBLY:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.FlattenAssembly < 255)
                    {
                        m_strCADFeat.FlattenAssembly =
                            (byte)(m_strCADFeat.FlattenAssembly + 1);
                    }
                    break;
                case (int)CADFeature.INSERT_COMPONENTS:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.InsertComponent < 255)
                    {
                        m_strCADFeat.InsertComponent =
                            (byte)(m_strCADFeat.InsertComponent + 1);
                    }
                    break;
                case (int)CADFeature.MOVE_COMPONENTS:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.MoveComponent < 255)
                    {
                        m_strCADFeat.MoveComponent =
                            (byte)(m_strCADFeat.MoveComponent + 1);
                    }
                    break;
                case (int)CADFeature.ASSEMBLY_INTERFERENCE:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.AssemblyInterference < 255)
                    {
                        m_strCADFeat.AssemblyInterference =
                            (byte)(m_strCADFeat.AssemblyInterference + 1);
                    }
                    break;
                case (int)CADFeature.CHANGE_APPEARANCES:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.ChangeAppearances < 255)
                    {
                        m_strCADFeat.ChangeAppearances =
                            (byte)(m_strCADFeat.ChangeAppearances + 1);
                    }
                    break;
                case (int)CADFeature.SECTION_VIEW:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.SectionView < 255)
                    {
                        m_strCADFeat.SectionView =
                            (byte)(m_strCADFeat.SectionView + 1);
                    }
                    break;
                case (int)CADFeature.METADATA_MANAGER:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.MetadataManager < 255)
                    {
                        m_strCADFeat.MetadataManager =
                            (byte)(m_strCADFeat.MetadataManager + 1);
                    }
                    break;
                // BILLOFMATERIALS is recorded in the field named BOM, the one case where the field
                // name does not follow the enum member's name.
                case (int)CADFeature.BILLOFMATERIALS:
                    m_iCADFeatCnt++;
                    if (m_strCADFeat.BOM < 255)
                    {
                        m_strCADFeat.BOM =
                            (byte)(m_strCADFeat.BOM + 1);
                    }
                    // Last feature case. Any other value ends the switch without a change.
                    break;
            }
        }

        /// <summary>
        /// Find the Selected File for View and Save as and increment the count
        /// </summary>
        /// <param name="strCADFile"></param>
        public void FillESCADFileCntStructForViewAndSaveAS(string strCADFile, bool bCADActivity = false, bool bQuickView = false)
        {
            // The name is compared after ToUpper, so "iges" and "IGES" match the same case. A null
            // strCADFile throws NullReferenceException before any counter changes.
            switch (strCADFile.ToUpper())
            {
                // CATIAV4 has no quick-view field, so bQuickView is ignored here.
                case "CATIAV4":
                    // bCADActivity picks the tally set. True raises the view object and
                    // m_iEntViewCnt; false, the default, raises the translation object and
                    // m_iEntTransCnt.
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.CATIAV4 < 255)
                        {
                            m_strViewCADFormat.CATIAV4 =
                                (byte)(m_strViewCADFormat.CATIAV4 + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.CATIAV4 < 255)
                        {
                            m_strTransCADFormat.CATIAV4 =
                                (byte)(m_strTransCADFormat.CATIAV4 + 1);
                        }
                    }
                    break;
                // For CATIAV5 views, bQuickView sends the count to QV5 instead of CATIAV5, while
                // m_iEntViewCnt rises either way. Two calls with ("catiav5", true, true) and one
                // with ("CATIAV5", true, false) leave QV5 at 2, CATIAV5 at 1 and m_iEntViewCnt at
                // 3.
                case "CATIAV5":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (bQuickView == true)
                        {
                            if (m_strViewCADFormat.QV5 < 255)
                            {
                                m_strViewCADFormat.QV5 =
                                    (byte)(m_strViewCADFormat.QV5 + 1);
                            }
                        }
                        else
                        {
                            if (m_strViewCADFormat.CATIAV5 < 255)
                            {
                                m_strViewCADFormat.CATIAV5 =
                                    (byte)(m_strViewCADFormat.CATIAV5 + 1);
                            }
                        }
                    }
                    else
                    {
                        // The translation branch has no quick-view split. Even with bQuickView
                        // true, only the CATIAV5 translation field rises.
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.CATIAV5 < 255)
                        {
                            m_strTransCADFormat.CATIAV5 =
                                (byte)(m_strTransCADFormat.CATIAV5 + 1);
                        }
                    }
                    break;
                // Same split as CATIAV5: quick views raise QV6, and full views raise CATIAV6.
                case "CATIAV6":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (bQuickView == true)
                        {
                            if (m_strViewCADFormat.QV6 < 255)
                            {
                                m_strViewCADFormat.QV6 =
                                    (byte)(m_strViewCADFormat.QV6 + 1);
                            }
                        }
                        else
                        {
                            if (m_strViewCADFormat.CATIAV6 < 255)
                            {
                                m_strViewCADFormat.CATIAV6 =
                                    (byte)(m_strViewCADFormat.CATIAV6 + 1);
                            }
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.CATIAV6 < 255)
                        {
                            m_strTransCADFormat.CATIAV6 =
                                (byte)(m_strTransCADFormat.CATIAV6 + 1);
                        }
                    }
                    break;
                // CGR has no quick-view field, so bQuickView is ignored.
                case "CGR":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.CGR < 255)
                        {
                            m_strViewCADFormat.CGR =
                                (byte)(m_strViewCADFormat.CGR + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.CGR < 255)
                        {
                            m_strTransCADFormat.CGR =
                                (byte)(m_strTransCADFormat.CGR + 1);
                        }
                    }
                    break;
                // CLOUD is counted like any other format name passed in, with no quick-view split.
                case "CLOUD":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.CLOUD < 255)
                        {
                            m_strViewCADFormat.CLOUD =
                                (byte)(m_strViewCADFormat.CLOUD + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.CLOUD < 255)
                        {
                            m_strTransCADFormat.CLOUD =
                                (byte)(m_strTransCADFormat.CLOUD + 1);
                        }
                    }
                    break;
                case "IGES":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.IGES < 255)
                        {
                            m_strViewCADFormat.IGES =
                                (byte)(m_strViewCADFormat.IGES + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.IGES < 255)
                        {
                            m_strTransCADFormat.IGES =
                                (byte)(m_strTransCADFormat.IGES + 1);
                        }
                    }
                    break;
                // INVENTOR quick views go to QINV, and full views go to INVENTOR.
                case "INVENTOR":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (bQuickView == true)
                        {
                            if (m_strViewCADFormat.QINV < 255)
                            {
                                m_strViewCADFormat.QINV =
                                    (byte)(m_strViewCADFormat.QINV + 1);
                            }
                        }
                        else
                        {
                            if (m_strViewCADFormat.INVENTOR < 255)
                            {
                                m_strViewCADFormat.INVENTOR =
                                    (byte)(m_strViewCADFormat.INVENTOR + 1);
                            }
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.INVENTOR < 255)
                        {
                            m_strTransCADFormat.INVENTOR =
                                (byte)(m_strTransCADFormat.INVENTOR + 1);
                        }
                    }
                    break;
                // JT quick views go to QJT, and full views go to JT.
                case "JT":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (bQuickView == true)
                        {
                            if (m_strViewCADFormat.QJT < 255)
                            {
                                m_strViewCADFormat.QJT =
                                    (byte)(m_strViewCADFormat.QJT + 1);
                            }
                        }
                        else
                        {
                            if (m_strViewCADFormat.JT < 255)
                            {
                                m_strViewCADFormat.JT =
                                    (byte)(m_strViewCADFormat.JT + 1);
                            }
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.JT < 255)
                        {
                            m_strTransCADFormat.JT =
                                (byte)(m_strTransCADFormat.JT + 1);
                        }
                    }
                    break;
                // PARASOLID has a single view field, so bQuickView has no effect.
                case "PARASOLID":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.PARASOLID < 255)
                        {
                            m_strViewCADFormat.PARASOLID =
                                (byte)(m_strViewCADFormat.PARASOLID + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.PARASOLID < 255)
                        {
                            m_strTransCADFormat.PARASOLID =
                                (byte)(m_strTransCADFormat.PARASOLID + 1);
                        }
                    }
                    break;
                // PROENGINEER quick views go to QPROE, and full views go to PROENGINEER.
                case "PROENGINEER":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (bQuickView == true)
                        {
                            if (m_strViewCADFormat.QPROE < 255)
                            {
                                m_strViewCADFormat.QPROE =
                                    (byte)(m_strViewCADFormat.QPROE + 1);
                            }
                        }
                        else
                        {
                            if (m_strViewCADFormat.PROENGINEER < 255)
                            {
                                m_strViewCADFormat.PROENGINEER =
                                    (byte)(m_strViewCADFormat.PROENGINEER + 1);
                            }
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.PROENGINEER < 255)
                        {
                            m_strTransCADFormat.PROENGINEER =
                                (byte)(m_strTransCADFormat.PROENGINEER + 1);
                        }
                    }
                    break;
                // SOLIDEDGE quick views go to QSE, and full views go to SOLIDEDGE.
                case "SOLIDEDGE":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (bQuickView == true)
                        {
                            if (m_strViewCADFormat.QSE < 255)
                            {
                                m_strViewCADFormat.QSE =
                                    (byte)(m_strViewCADFormat.QSE + 1);
                            }
                        }
                        else
                        {
                            if (m_strViewCADFormat.SOLIDEDGE < 255)
                            {
                                m_strViewCADFormat.SOLIDEDGE =
                                    (byte)(m_strViewCADFormat.SOLIDEDGE + 1);
                            }
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.SOLIDEDGE < 255)
                        {
                            m_strTransCADFormat.SOLIDEDGE =
                                (byte)(m_strTransCADFormat.SOLIDEDGE + 1);
                        }
                    }
                    break;
                // SOLIDWORKS quick views go to QSW, and full views go to SOLIDWORKS.
                case "SOLIDWORKS":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (bQuickView == true)
                        {
                            if (m_strViewCADFormat.QSW < 255)
                            {
                                m_strViewCADFormat.QSW =
                                    (byte)(m_strViewCADFormat.QSW + 1);
                            }
                        }
                        else
                        {
                            if (m_strViewCADFormat.SOLIDWORKS < 255)
                            {
                                m_strViewCADFormat.SOLIDWORKS =
                                    (byte)(m_strViewCADFormat.SOLIDWORKS + 1);
                            }
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.SOLIDWORKS < 255)
                        {
                            m_strTransCADFormat.SOLIDWORKS =
                                (byte)(m_strTransCADFormat.SOLIDWORKS + 1);
                        }
                    }
                    break;
                // STEP, like STL, VDA, PDF, RHINO, ACIS and SKP below, has no quick-view field.
                case "STEP":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.STEP < 255)
                        {
                            m_strViewCADFormat.STEP =
                                (byte)(m_strViewCADFormat.STEP + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.STEP < 255)
                        {
                            m_strTransCADFormat.STEP =
                                (byte)(m_strTransCADFormat.STEP + 1);
                        }
                    }
                    break;
                case "STL":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.STL < 255)
                        {
                            m_strViewCADFormat.STL =
                                (byte)(m_strViewCADFormat.STL + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.STL < 255)
                        {
                            m_strTransCADFormat.STL =
                                (byte)(m_strTransCADFormat.STL + 1);
                        }
                    }
                    break;
                // UNIGRAPHICS quick views go to QUG, and full views go to UNIGRAPHICS.
                case "UNIGRAPHICS":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (bQuickView == true)
                        {
                            if (m_strViewCADFormat.QUG < 255)
                            {
                                m_strViewCADFormat.QUG =
                                    (byte)(m_strViewCADFormat.QUG + 1);
                            }
                        }
                        else
                        {
                            if (m_strViewCADFormat.UNIGRAPHICS < 255)
                            {
                                m_strViewCADFormat.UNIGRAPHICS =
                                    (byte)(m_strViewCADFormat.UNIGRAPHICS + 1);
                            }
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.UNIGRAPHICS < 255)
                        {
                            m_strTransCADFormat.UNIGRAPHICS =
                                (byte)(m_strTransCADFormat.UNIGRAPHICS + 1);
                        }
                    }
                    break;
                case "VDA":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.VDA < 255)
                        {
                            m_strViewCADFormat.VDA =
                                (byte)(m_strViewCADFormat.VDA + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.VDA < 255)
                        {
                            m_strTransCADFormat.VDA =
                                (byte)(m_strTransCADFormat.VDA + 1);
                        }
                    }
                    break;
                case "PDF":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.PDF < 255)
                        {
                            m_strViewCADFormat.PDF =
                                (byte)(m_strViewCADFormat.PDF + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.PDF < 255)
                        {
                            m_strTransCADFormat.PDF =
                                (byte)(m_strTransCADFormat.PDF + 1);
                        }
                    }
                    break;
                // DWF and DWFX share one field, AUTODESK. One DWF call and one DWFX call on the
                // view branch leave AUTODESK at 2.
                case "DWF":
                case "DWFX":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.AUTODESK < 255)
                        {
                            m_strViewCADFormat.AUTODESK =
                                (byte)(m_strViewCADFormat.AUTODESK + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.AUTODESK < 255)
                        {
                            m_strTransCADFormat.AUTODESK =
                                (byte)(m_strTransCADFormat.AUTODESK + 1);
                        }
                    }
                    break;
                case "RHINO":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.RHINO < 255)
                        {
                            m_strViewCADFormat.RHINO =
                                (byte)(m_strViewCADFormat.RHINO + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.RHINO < 255)
                        {
                            m_strTransCADFormat.RHINO =
                                (byte)(m_strTransCADFormat.RHINO + 1);
                        }
                    }
                    break;
                case "ACIS":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.ACIS < 255)
                        {
                            m_strViewCADFormat.ACIS =
                                (byte)(m_strViewCADFormat.ACIS + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.ACIS < 255)
                        {
                            m_strTransCADFormat.ACIS =
                                (byte)(m_strTransCADFormat.ACIS + 1);
                        }
                    }
                    break;
                // SKP is the last recognized name. Any other name, including an empty string,
                // falls through the switch and leaves every counter unchanged.
                case "SKP":
                    if (bCADActivity == true)
                    {
                        m_iEntViewCnt++;
                        if (m_strViewCADFormat.SKP < 255)
                        {
                            m_strViewCADFormat.SKP =
                                (byte)(m_strViewCADFormat.SKP + 1);
                        }
                    }
                    else
                    {
                        m_iEntTransCnt++;
                        if (m_strTransCADFormat.SKP < 255)
                        {
                            m_strTransCADFormat.SKP =
                                (byte)(m_strTransCADFormat.SKP + 1);
                        }
                    }
                    break;
            }//End Switch.
        }
        
        /// <summary>
        /// Public entry to ToByteArray. It takes any marshalable object, usually one of the tally
        /// objects from the getters, and the bytes reflect the counts at the moment of the call.
        /// </summary>
        public byte[] ConvertCADFileStructToByteArray(object strCADStruct)
        {
            return (ToByteArray(strCADStruct));
        }

        /// <summary>
        /// Total of view-branch calls for recognized formats, with quick views included; not capped
        /// at 255.
        /// </summary>
        public int GetCADStructureViewFileCnt()
        {
            return (m_iEntViewCnt);
        }

        /// <summary>
        /// Total of translation-branch calls for recognized formats; not capped at 255.
        /// </summary>
        public int GetCADStructureTransFileCnt()
        {
            return (m_iEntTransCnt);
        }

        /// <summary>
        /// Total of recognized feature selections; not capped at 255.
        /// </summary>
        public int GetCADFeatSelCnt()
        {
            return (m_iCADFeatCnt);
        }

        /// <summary>
        /// Builds a single string of KEY:value pairs joined by "|" in a fixed order, starting with
        /// PCNAME and ending with BIOSSerialNo. Values are inserted as-is, with no escaping.
        /// </summary>
        public string GetSystemInformation()
        {
            string strSysInfo = "";
            // Name is the culture tag, for example "en-US". The standard time zone name is used
            // even during daylight time.
            string strCultureLang = CultureInfo.CurrentCulture.Name;
            string strTimeZone = TimeZone.CurrentTimeZone.StandardName;

            // The result looks like "PCNAME:<machine>|OS:Win 10|OS_BIT:64|OS_SP:...", and later
            // keys follow the same KEY:value form.
            strSysInfo = "PCNAME:" + Environment.MachineName;
            strSysInfo = strSysInfo + "|";
            strSysInfo = strSysInfo + "OS:" + GetOSName();
            strSysInfo = strSysInfo + "|";
            strSysInfo = strSysInfo + "OS_BIT:";
            // Is64BitOperatingSystem reports the bitness of the OS, not of this process, so a
            // 32-bit process on 64-bit Windows still writes "64".
            if (Environment.Is64BitOperatingSystem == true)
            {
                strSysInfo = strSysInfo + "64";
            }
            else
            {
                strSysInfo = strSysInfo + "32";
            }
            strSysInfo = strSysInfo + "|";
            // ServicePack is the OS-reported text and can be empty, which leaves "OS_SP:" with
            // nothing after it.
            strSysInfo = strSysInfo + "OS_SP:" + Environment.OSVersion.ServicePack;
            strSysInfo = strSysInfo + "|";
            // Only the Build part of the OS version is written. The major and minor numbers appear
            // only as the label from GetOSName.
            strSysInfo = strSysInfo + "OS_BLD:" + Environment.OSVersion.Version.Build.ToString();
            strSysInfo = strSysInfo + "|";
            // The processor and board values are read from SystemInfo.m_SystemInfoSettings as they
            // stand when this method runs.
            strSysInfo = strSysInfo + "PROC:" + SystemInfo.m_SystemInfoSettings.ProcessorName;
            strSysInfo = strSysInfo + "|";
            strSysInfo = strSysInfo + "PROC_ID:" + SystemInfo.m_SystemInfoSettings.ProcessorID;
            strSysInfo = strSysInfo + "|";
            strSysInfo = strSysInfo + "LANG:" + strCultureLang;
            strSysInfo = strSysInfo + "|";                
            strSysInfo = strSysInfo + "TZONE:" + strTimeZone;
            strSysInfo = strSysInfo + "|";
            strSysInfo = strSysInfo + "MBSerialNo:" + SystemInfo.m_SystemInfoSettings.MotherBrdSlNumCompl;
            strSysInfo = strSysInfo + "|";
            // The last pair has no trailing "|", so splitting on "|" gives exactly ten entries
            // when no value contains "|".
            strSysInfo = strSysInfo + "BIOSSerialNo:" + SystemInfo.m_SystemInfoSettings.BiosSlNumCompl;

            return strSysInfo;
        }

        /// <summary>
        /// Maps Environment.OSVersion to a short label using the platform plus the major and minor
        /// version numbers. Any combination not listed keeps the "UNKNOWN" default.
        /// </summary>
        private string GetOSName()
        {
            //Initialize the Variable
            OperatingSystem osinfo = Environment.OSVersion;
            string sOSName = "UNKNOWN";

            // Only the Win32Windows and Win32NT platforms are examined. Every other PlatformID
            // returns "UNKNOWN".
            switch (osinfo.Platform)
            {
                case PlatformID.Win32Windows:
                    // On the Win32Windows platform the label is chosen by the minor number alone:
                    // 0, 10 and 90 are known, and any other value stays "UNKNOWN".
                    switch (osinfo.Version.Minor)
                    {
                        case 0:
                            sOSName = "Win 95";
                            break;
                        case 10:
                            if (osinfo.Version.Revision.ToString() == "2222A")
                            {
                                sOSName = "Win 98 Sec Edi";
                            }
                            else
                            {
                                sOSName = "Win 98";
                            }
                            break;
                        case 90:
                            sOSName = "Windows Me";
                            break;
                    }
                    break;
                // On Win32NT the major number picks the family first, and majors 5 and 6 then look
                // at the minor number.
                case PlatformID.Win32NT:
                    switch (osinfo.Version.Major)
                    {
                        case 3:
                            sOSName = "WinNT 3.51";
                            break;
                        case 4:
                            sOSName = "WinNT 4.0";
                            break;
                        // Major 5 maps minors 0, 1 and 2 to labels. Any other minor under major 5
                        // stays "UNKNOWN".
                        case 5:
                            if (osinfo.Version.Minor == 0)
                            {
                                sOSName = "Win 2000";
                            }
                            else if (osinfo.Version.Minor == 1)
                            {
                                sOSName = "Win XP";
                            }
                            else if (osinfo.Version.Minor == 2)
                            {
                                sOSName = "Win Ser 2003";
                            }
                            break;
                        // Major 6 maps minors 0 through 3. For example, version 6.1 gives "Win 7",
                        // while 6.4 matches no branch and stays "UNKNOWN".
                        case 6:
                            if (osinfo.Version.Minor == 0)
                            {
                                sOSName = "Win Vsta";
                            }
                            else if (osinfo.Version.Minor == 1)
                            {
                                sOSName = "Win 7";
                            }
                            else if (osinfo.Version.Minor == 2)
                            {
                                sOSName = "Win 8";
                            }
                            else if (osinfo.Version.Minor == 3)
                            {
                                sOSName = "Win 8.1";
                            }
                            break;
                        // Major 10 is labeled "Win 10" whatever the minor or build number.
                        case 10:
                            sOSName = "Win 10";
                            break;
                    }
                    break;
            }

            // Returns the label, or "UNKNOWN" when no case matched. GetSystemInformation writes it
            // unchanged after "OS:".
            return sOSName;
        }
    }//class
}
