/*
 * Declares shader program activation, deletion and its integer program handle.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface ICCEShader
    {
        void DeleteShaders();
        bool ActivateProgram();
        int ProgramHandle { get; }
    }
}
