using Ativação_SAT.SAT;

namespace Ativação_SAT
{
    /// <summary>
    /// Holds the route to the device in use: the TipoSAT made when the user names the maker's DLL.
    /// Every command goes through Funcoes_SAT.Instance.
    /// </summary>
    class Funcoes_SAT
    {
        public static TipoSAT Instance { get; set; }
    }
}
