/*
 * Exercises the helpers the jobs rely on, without a device: the CNPJ check and formatting,
 * date-time formatting, the status and end-to-end formatters on error replies, the guard on short
 * activation codes, and the test CF-e XML template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Ativação_SAT.SAT.StatusSAT;
using Ativação_SAT.SAT.Tools;
using Xunit;

namespace Ativação_SAT.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on, off the device.
    /// </summary>
    public class RegrasTests
    {
        [Fact]
        public void ValidaCNPJ_AceitaOValidoERecusaOsDemais()
        {
            // FormataCNPJ removes the separators and the valid number passes silently. A changed
            // last digit, a run of ones and a 13-digit string each throw, with the value in the
            // message.
            Utils.Valida_CNPJ(Utils.FormataCNPJ("11,222,333/0001-81"));
            foreach (string invalido in new[] { "11222333000182", "11111111111180", "1122233300018" })
            {
                Assert.Equal("CNPJ inválido = " + invalido, Assert.Throws<Exception>(() => Utils.Valida_CNPJ(invalido)).Message);
            }
        }

        [Fact]
        public void FormataDataHoraSAT_EVazioParaEntradaCurta()
        {
            Assert.Equal("2026/12/14  03:39:58", Utils.formatDataHoraSAT("20261214033958"));
            // Input shorter than 14 digits yields an empty string, not an exception.
            Assert.Equal("", Utils.formatDataHoraSAT("2026121403"));
        }

        [Fact]
        public void Formatadores_ForaDoCodigoDeSucesso()
        {
            // On a reply whose code is not the success one, printStatusSAT gives a single empty
            // line and formatTeste gives an empty string.
            Assert.Equal(new List<string> { "" }, new Status().printStatusSAT("1|10001|Código de ativação inválido||"));
            Assert.Equal("", new TesteFim().formatTeste("1|09002|Erro na validação do conteúdo||"));

            // A success reply followed by 23 pipe-prefixed fields ending in 5 to 27. Cutting the
            // last two characters and adding X spoils the final field, and printStatusSAT then
            // ends with its error line instead of throwing.
            string semEstado = "1|10000|Resposta com Sucesso.||" + string.Concat(Enumerable.Range(5, 23).Select(i => "|20261214" + i));
            List<string> linhas = new Status().printStatusSAT(semEstado.Substring(0, semEstado.Length - 2) + "X");
            Assert.Equal("Erro ao consultar status.", linhas.Last());
        }

        [Fact]
        public void ExecutarFunction_RecusaCodigoCurtoSemChamarOSAT()
        {
            bool chamou = false;

            // With seven characters the guard throws before the delegate runs, so no DLL call is
            // made.
            Exception erro = Assert.Throws<Exception>(() => SAT_Utils.ExecutarFunction(() => { chamou = true; return ""; }, "1234567"));

            Assert.StartsWith("Código de ativação é menor que 8 caracteres.", erro.Message);
            Assert.False(chamou);
        }

        [Fact]
        public void XMLTeste_PreencheOsQuatroCampos()
        {
            // getXMLTeste puts the signature and the first CNPJ under ide, and the second CNPJ and
            // the IE under emit; the template also carries det and pgto/MP.
            XElement inf = XDocument.Parse(new TesteFim().getXMLTeste("ASSINATURA", "12345678000195", "11222333000181", "111111111111"))
                .Root.Element("infCFe");

            Assert.Equal("ASSINATURA", inf.Element("ide").Element("signAC").Value);
            Assert.Equal("12345678000195", inf.Element("ide").Element("CNPJ").Value);
            Assert.Equal("11222333000181", inf.Element("emit").Element("CNPJ").Value);
            Assert.Equal("111111111111", inf.Element("emit").Element("IE").Value);
            Assert.NotNull(inf.Element("det"));
            Assert.NotNull(inf.Element("pgto").Element("MP"));
        }
    }
}
