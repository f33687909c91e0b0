/*
 * Runs each window job against SAT.dll. Dispositivo loads a fresh copy into Funcoes_SAT.Instance,
 * and the job's wrapper is called inside SAT_Utils.ExecutarFunction. The text is checked for the
 * reply code and, where the job changes state, for the change seen in a following status query.
 * ExecutarFunction returns dotted label lines, then '@', then the raw pipe-separated reply, which
 * Dispositivo.Resposta cuts out for the formatters. Tests start from Novo, Ativado or Associado,
 * so none depends on state left by another test.
 */
using System.IO;
using System.Text.RegularExpressions;
using Ativação_SAT.SAT;
using Ativação_SAT.SAT.Ativar;
using Ativação_SAT.SAT.Rede;
using Ativação_SAT.SAT.StatusSAT;
using Ativação_SAT.SAT.Tools;
using Xunit;

namespace Ativação_SAT.Tests
{
    /// <summary>
    /// One test a job of the window, through its wrapper class, Funcoes_SAT holding a SATGenerico
    /// on SAT.dll, SAT_Utils.ExecutarFunction and the job's formatter.
    /// </summary>
    public class TarefasSATTests
    {
        [Fact]
        public void ConsultarSAT_ComADLLPeloNome_RespondeEmOperacao()
        {
            // Loaded by bare name rather than through Dispositivo's copy. ConsultarSAT takes no
            // activation code, so a fixed string of at least eight characters is passed only to
            // satisfy the guard.
            SATGenerico sat = new SATGenerico("SAT.dll");
            Funcoes_SAT.Instance = sat;

            string ret = SAT_Utils.ExecutarFunction(() => new Status().ConsultarSAT(), "commandnoneedpasswd");

            Assert.Equal("Conexão SAT.dll", sat.TipoInterface());
            // The last summary line ends at the '@' that starts the raw reply.
            Assert.Contains("\nEEEEE...............: 08000\nMensagem............: SAT em operação@", ret);
        }

        [Fact]
        public void Ativar_IcpBrasil_MostraESalvaOCSR()
        {
            Dispositivo.Novo();
            AtivarSAT ativar = new AtivarSAT();

            // The raw reply goes to setReplySAT before getCSR and saveCSR, which both read from
            // it.
            string ret = Dispositivo.Executar(() => ativar.Ativar_SAT((int)AtivarSAT.Certificados.ICP_BRASIL,
                Dispositivo.Codigo, Dispositivo.CnpjContrib, (int)AtivarSAT.Cidades.SP));
            ativar.setReplySAT(Dispositivo.Resposta(ret));

            Assert.Contains("EEEEE...............: 04006", ret);
            // The CSR is field 5 of the pipe-separated reply, counting from 0, as field 0 is the
            // session number used below.
            Assert.Equal("CSR Gerado\n" + SAT_Utils.Sep_Delimitador('|', 5, Dispositivo.Resposta(ret)), ativar.getCSR());
            // saveCSR writes CSR.pem in the working directory and reports the path joined with
            // '/'.
            Assert.Equal("Arquivo CSR.pem salvo em " + Directory.GetCurrentDirectory() + "/CSR.pem", ativar.saveCSR());
            Assert.StartsWith("-----BEGIN CERTIFICATE REQUEST-----", File.ReadAllText("CSR.pem"));
        }

        [Fact]
        public void CertificadoIcpBrasil_Comunica()
        {
            Dispositivo.Ativado();

            string ret = Dispositivo.Executar(() => new CERT_ICP_BRASIL().ComunicarCertificadoICPBRASIL(Dispositivo.Codigo,
                "-----BEGIN CERTIFICATE-----\nMIIBszCCARygAwIBAgIJAK\n-----END CERTIFICATE-----\n"));

            Assert.Contains("EEEEE...............: 05000", ret);
        }

        [Fact]
        public void AssociarAssinatura_Registra()
        {
            Dispositivo.Ativado();
            Associar associar = new Associar();
            // Valida_ACSign must accept the signature before it is sent. The signed data is the
            // 14-digit software-house CNPJ followed by the 14-digit taxpayer CNPJ, 28 digits in
            // all.
            associar.Valida_ACSign(Dispositivo.Assinatura);

            string ret = Dispositivo.Executar(() => associar.AssociarAssinatura(Dispositivo.Codigo,
                Dispositivo.CnpjSW + Dispositivo.CnpjContrib, Dispositivo.Assinatura));

            Assert.Contains("EEEEE...............: 13000", ret);
        }

        [Fact]
        public void ConfigurarRede_IpFixo_ApareceNoStatus()
        {
            Dispositivo.Ativado();
            config cfg = new config
            {
                tipoInter = configTipoInter.ETHE, tipoLan = configTipoLan.IPFIX, lanIP = "192.168.0.50",
                lanMask = "255.255.255.0", lanGW = "192.168.0.1", lanDNS1 = "192.168.0.2", lanDNS2 = "192.168.0.3", senha = ""
            };
            Config_Rede rede = new Config_Rede();
            // The XML from encryptXML is what the device receives; the status query afterwards
            // must show the LAN type, the fixed address and the second DNS.
            string xml = rede.encryptXML(cfg);

            string ret = Dispositivo.Executar(() => rede.ConfigurarInterfaceDeRede(Dispositivo.Codigo, xml));

            Assert.Contains("EEEEE...............: 12000", ret);
            string status = Dispositivo.StatusFormatado();
            Assert.Contains(Utils.spaceWhiteEnd("TIPO_LAN") + "IPFIX", status);
            Assert.Contains(Utils.spaceWhiteEnd("IP SAT") + "192.168.0.50", status);
            Assert.Contains(Utils.spaceWhiteEnd("DNS 2") + "192.168.0.3", status);
        }

        [Fact]
        public void StatusOperacional_Ativado_MostraTodasAsLinhas()
        {
            Dispositivo.Ativado();

            string status = Dispositivo.StatusFormatado();

            // Counts 23 double newlines in the formatted status, so a dropped line fails the test.
            Assert.Equal(23, Regex.Matches(status, "\n\n").Count);
            Assert.Contains(Utils.spaceWhiteEnd("Status Operacional") + "DESBLOQUEADO", status);
            // Dots in the padded label are escaped for the regex, and the appended newline lets a
            // date on the last line match.
            Assert.Matches(Utils.spaceWhiteEnd("Vencimento do Certificado").Replace(".", "\\.") + @"\d{4}/\d{2}/\d{2}\n", status + "\n");
        }

        [Fact]
        public void AtualizarSoftware_SobeAVersao()
        {
            Dispositivo.Ativado();

            string ret = Dispositivo.Executar(() => new Atualizar().AtualizarSoftwareSAT(Dispositivo.Codigo));

            Assert.Contains("EEEEE...............: 14000", ret);
            // After the update, the status shows the new software version.
            Assert.Contains(Utils.spaceWhiteEnd("Versão SB") + "01.01.00", Dispositivo.StatusFormatado());
        }

        [Fact]
        public void Bloquear_PoeOSATEmBloqueioDoContribuinte()
        {
            Dispositivo.Ativado();

            string ret = Dispositivo.Executar(() => new Bloquear().BloquearSAT(Dispositivo.Codigo));

            Assert.Contains("EEEEE...............: 16000", ret);
            Assert.Contains(Utils.spaceWhiteEnd("Status Operacional") + "BLOQUEIO CONTRIBUINTE", Dispositivo.StatusFormatado());
        }

        [Fact]
        public void Desbloquear_DepoisDoBloqueio_Desbloqueia()
        {
            Dispositivo.Ativado();
            // The device is blocked first, so the unblock acts on a real block and the status
            // returns to DESBLOQUEADO.
            Dispositivo.Executar(() => new Bloquear().BloquearSAT(Dispositivo.Codigo));

            string ret = Dispositivo.Executar(() => new Desbloquear().DesbloquearSAT(Dispositivo.Codigo));

            Assert.Contains("EEEEE...............: 17000", ret);
            Assert.Contains(Utils.spaceWhiteEnd("Status Operacional") + "DESBLOQUEADO", Dispositivo.StatusFormatado());
        }

        [Fact]
        public void ExtrairLogs_TrazOLogComAsChamadasUSB()
        {
            SATGenerico sat = Dispositivo.Ativado();
            // The two USB calls go straight to the SATGenerico, outside ExecutarFunction, yet
            // still appear in the log that getMessageSAT64 takes from field 5.
            sat.swedaHabilitarInterfaceUSBEthernet();
            sat.swedaHabilitarInterfaceUSBSerial();

            string ret = Dispositivo.Executar(() => new ExtrairLog().ExtrairLogs(Dispositivo.Codigo));
            string log = SAT_Utils.getMessageSAT64(5, Dispositivo.Resposta(ret));

            Assert.Contains("EEEEE...............: 15000", ret);
            Assert.Contains("|AtivarSAT\n", log);
            Assert.Contains("|swedaHabilitarInterfaceUSBEthernet\n", log);
            Assert.Contains("|swedaHabilitarInterfaceUSBSerial\n", log);
        }

        [Fact]
        public void TrocarCodigo_OCodigoAntigoDeixaDeValer()
        {
            Dispositivo.Ativado();

            // The new code is given twice, as value and confirmation. Afterwards the old code gets
            // the invalid-code reply, while the new one, passed both to the job and to Executar,
            // succeeds.
            string ret = Dispositivo.Executar(() => new TrocarCod().TrocarCodigoDeAtivacao(Dispositivo.Codigo, 1, "87654321", "87654321"));

            Assert.Contains("EEEEE...............: 18000", ret);
            Assert.Contains("EEEEE...............: 14001\nMensagem............: Código de ativação inválido",
                Dispositivo.Executar(() => new Atualizar().AtualizarSoftwareSAT(Dispositivo.Codigo)));
            Assert.Contains("EEEEE...............: 14000", Dispositivo.Executar(() => new Atualizar().AtualizarSoftwareSAT("87654321"), "87654321"));
        }

        [Fact]
        public void TesteFimAFim_EmiteOCFeDeTeste()
        {
            // Starts from Associado, and the test CF-e data uses the same signature and CNPJs that
            // were associated.
            Dispositivo.Associado();
            TesteFim teste = new TesteFim();
            string dados = teste.getXMLTeste(Dispositivo.Assinatura, Dispositivo.CnpjSW, Dispositivo.CnpjContrib, "111111111111");

            string ret = Dispositivo.Executar(() => teste.TesteFimAFim(Dispositivo.Codigo, dados));
            string detalhe = teste.formatTeste(Dispositivo.Resposta(ret));

            Assert.Contains("EEEEE...............: 09000", ret);
            Assert.Contains("\n\n" + Utils.spaceWhiteEnd("N° DOC") + "000001", detalhe);
            // The access key is CFe plus 44 digits in the detail and must match the infCFe Id in
            // the returned XML.
            string chave = Regex.Match(detalhe, Utils.spaceWhiteEnd("Chave Consulta").Replace(".", "\\.") + @"CFe(\d{44})\n").Groups[1].Value;
            Assert.Contains("<infCFe Id=\"CFe" + chave + "\"", detalhe);
            Assert.Contains("<IE>111111111111</IE>", detalhe);
        }

        [Fact]
        public void ConsultarSessao_DevolveARespostaDaSessao()
        {
            Dispositivo.Ativado();
            // The logs come from a first call, so its session number in field 0 can be queried.
            // The query returns that same raw reply, and formatSessao shows only the log text
            // after a blank line.
            string logs = Dispositivo.Resposta(Dispositivo.Executar(() => new ExtrairLog().ExtrairLogs(Dispositivo.Codigo)));
            ConsultaSessao consulta = new ConsultaSessao();

            string ret = Dispositivo.Executar(() => consulta.ConsultarNumeroSessao(Dispositivo.Codigo, SAT_Utils.Sep_Delimitador('|', 0, logs)));

            Assert.Equal(logs, Dispositivo.Resposta(ret));
            Assert.Equal("\n\n" + SAT_Utils.getMessageSAT64(5, logs), consulta.formatSessao(Dispositivo.Resposta(ret)));
        }

        [Fact]
        public void FuncaoQueADLLNaoTem_DaAsLinhasDeErroDoParse()
        {
            Dispositivo.Ativado();

            // EnviarDadosVenda is called directly on Instance. When the DLL lacks the function,
            // the returned message goes through ExecutarFunction's parse and comes out as these
            // error lines, with the same message after '@'.
            string ret = Dispositivo.Executar(() => Funcoes_SAT.Instance.EnviarDadosVenda(SAT_Utils.GerarSessao(), Dispositivo.Codigo, "<CFe/>"));

            Assert.StartsWith("N° Sessão...........: Função Não suportada pela DLL.A seleção do retorno causou um erro" +
                "Retorno original = \nFunção Não suportada pela DLL.", ret);
            Assert.EndsWith("@Função Não suportada pela DLL.", ret);
        }
    }
}
