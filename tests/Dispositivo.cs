using System;
using System.IO;
using System.Linq;
using Ativação_SAT.SAT;
using Ativação_SAT.SAT.Ativar;
using Ativação_SAT.SAT.StatusSAT;
using Xunit;

// The device state and Funcoes_SAT.Instance are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ativação_SAT.Tests
{
    /// <summary>
    /// Puts a fresh SAT.dll into Funcoes_SAT, as the window does, and runs the commands through
    /// SAT_Utils.ExecutarFunction. Each device is a copy of the stand-in loaded on its own, so a
    /// test starts from what it does itself, in any order.
    /// </summary>
    static class Dispositivo
    {
        public const string Codigo = "12345678";
        public const string CnpjSW = "12345678000195";
        public const string CnpjContrib = "11222333000181";
        public const string Assinatura = "QUJDREVGR0hJSktMTU5PUA==";

        public static SATGenerico Novo()
        {
            string origem = Environment.GetEnvironmentVariable("LD_LIBRARY_PATH").Split(':')
                .Select(pasta => Path.Combine(pasta, "SAT.dll")).First(File.Exists);
            string copia = Path.Combine(Path.GetTempPath(), "SAT_" + Guid.NewGuid().ToString("N") + ".dll");
            File.Copy(origem, copia);
            SATGenerico sat = new SATGenerico(copia);
            File.Delete(copia);
            Funcoes_SAT.Instance = sat;
            return sat;
        }

        public static SATGenerico Ativado()
        {
            SATGenerico sat = Novo();
            Executar(() => new AtivarSAT().Ativar_SAT(1, Codigo, CnpjContrib, (int)AtivarSAT.Cidades.SP));
            return sat;
        }

        public static void Associado()
        {
            Ativado();
            Executar(() => new Associar().AssociarAssinatura(Codigo, CnpjSW + CnpjContrib, Assinatura));
        }

        public static string Executar(Func<string> comando, string codAt = Codigo)
        {
            return SAT_Utils.ExecutarFunction(comando, codAt);
        }

        /// <summary>
        /// The raw reply, after the '@' that ExecutarFunction puts behind its summary.
        /// </summary>
        public static string Resposta(string ret)
        {
            return ret.Substring(ret.IndexOf('@') + 1);
        }

        public static string StatusFormatado()
        {
            Status status = new Status();
            return string.Concat(status.printStatusSAT(Resposta(Executar(() => status.ConsultarStatusOperacional(Codigo)))));
        }
    }
}
