/*
 * Declares regeneration for all entities, one type or a list of types, plus Dispose.
 */
using System.Collections;

namespace DRARINIX.EnSuiteUIUtility
{
	public interface ICADGLOperations
	{
        void ReGenerateAllEntities();
        void RegenerateGL(ENTITYTYPE renderType);
        void RegenerateDocument(ArrayList typeList);

        void Dispose();
    }
}
