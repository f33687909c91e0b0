/*
 * Windows Forms front end that runs jobs on a SAT device through the classes of the SAT
 * namespaces. The constructor fills the combo boxes and gives each button its description.
 * btnCarregarDLL must run first: it stores a SATGenerico in Funcoes_SAT.Instance, which the USB
 * handlers cast back. Every handler runs its work inside Tratar, so any exception ends that job
 * and shows its message. Most jobs send their command through Executar, which splits the reply at
 * its first '@' into a summary and a raw reply; most of them read txtCodAtivacao for the
 * activation code.
 */
using System;
using System.Windows.Forms;
using Ativação_SAT.SAT;
using Ativação_SAT.SAT.Ativar;
using Ativação_SAT.SAT.Rede;
using Ativação_SAT.SAT.StatusSAT;
using Ativação_SAT.SAT.Tools;

namespace Ativação_SAT
{
    /// <summary>
    /// Main window: loads the maker's DLL and runs each job of the SAT through its class and
    /// SAT_Utils.ExecutarFunction, showing the summary and the job's detail in txtResultado.
    /// </summary>
    public partial class FrmPrincipal : Form
    {
        public FrmPrincipal()
        {
            InitializeComponent();
            // The items are the enum's names, so btnAtivar can turn cmbUF.Text back into the enum
            // value with Enum.Parse.
            cmbUF.Items.AddRange(Enum.GetNames(typeof(AtivarSAT.Cidades)));
            cmbUF.SelectedItem = "SP";
            cmbCertificado.Items.AddRange(Enum.GetNames(typeof(AtivarSAT.Certificados)));
            cmbCertificado.SelectedIndex = 0;
            cmbTipoInter.Items.AddRange(Enum.GetNames(typeof(configTipoInter)));
            cmbTipoInter.SelectedIndex = 0;
            // No item is preselected here, and btnConfigurarRede copies cmbSeg.Text into the
            // config as it stands.
            cmbSeg.Items.AddRange(new object[] { "NENHUMA", "WPA-PERSONAL", "WPA2-PERSONAL" });
            cmbTipoLan.Items.AddRange(Enum.GetNames(typeof(configTipoLan)));
            cmbTipoLan.SelectedIndex = 0;
            // btnConfigurarRede casts SelectedIndex to configProxy, and btnUltimaConfig casts it
            // back. The order of these items must therefore match the enum's values, with index 0
            // meaning no proxy.
            cmbProxy.Items.AddRange(new object[] { "0 - Nenhum", "1 - Transparente", "2 - Configurado" });
            cmbProxy.SelectedIndex = 0;
            // btnTrocarCod adds 1 to SelectedIndex, so these two items become options 1 and 2.
            cmbOpcao.Items.AddRange(new object[] { "1 - Código de ativação", "2 - Código de emergência" });
            cmbOpcao.SelectedIndex = 0;

            // Each button gets a short description of its job through
            // Utils.Mostrar_Funcionalidade.
            Utils.Mostrar_Funcionalidade(btnCarregarDLL, "Carrega a DLL do SAT informada.", 5000);
            Utils.Mostrar_Funcionalidade(btnUSBEthernet, "Habilita a interface USB Ethernet do SAT.", 5000);
            Utils.Mostrar_Funcionalidade(btnUSBSerial, "Habilita a interface USB Serial do SAT.", 5000);
            Utils.Mostrar_Funcionalidade(btnAtivar, "Ativa o SAT para o CNPJ do contribuinte.", 5000);
            Utils.Mostrar_Funcionalidade(btnAbrirCertificado, "Lê o certificado de um arquivo.", 5000);
            Utils.Mostrar_Funcionalidade(btnEnviarCertificado, "Envia o certificado ICP-Brasil ao SAT.", 5000);
            Utils.Mostrar_Funcionalidade(btnAssociar, "Associa a assinatura do aplicativo comercial ao SAT.", 5000);
            Utils.Mostrar_Funcionalidade(btnConfigurarRede, "Envia a configuração de rede ao SAT.", 5000);
            Utils.Mostrar_Funcionalidade(btnUltimaConfig, "Carrega a última configuração de rede enviada.", 5000);
            Utils.Mostrar_Funcionalidade(btnConsultarSAT, "Verifica se o SAT está em operação.", 5000);
            Utils.Mostrar_Funcionalidade(btnStatus, "Consulta o status operacional do SAT.", 5000);
            Utils.Mostrar_Funcionalidade(btnAtualizar, "Atualiza o software básico do SAT.", 5000);
            Utils.Mostrar_Funcionalidade(btnBloquear, "Bloqueia o SAT pelo contribuinte.", 5000);
            Utils.Mostrar_Funcionalidade(btnDesbloquear, "Desbloqueia o SAT bloqueado pelo contribuinte.", 5000);
            Utils.Mostrar_Funcionalidade(btnExtrairLogs, "Extrai e grava os logs do SAT.", 5000);
            Utils.Mostrar_Funcionalidade(btnTrocarCod, "Troca o código de ativação.", 5000);
            Utils.Mostrar_Funcionalidade(btnTesteFim, "Envia uma venda de teste e grava o CF-e retornado.", 5000);
            Utils.Mostrar_Funcionalidade(btnConsultarSessao, "Consulta a resposta de uma sessão anterior.", 5000);
        }

        /// <summary>
        /// Runs the handler's work and shows any exception's message.
        /// </summary>
        private void Tratar(Action acao)
        {
            // Nothing is rethrown. A failing step skips the rest of the lambda: if Executar
            // throws, for example, the file-writing step after it never runs.
            try
            {
                acao();
            }
            catch (Exception e)
            {
                Utils.Msg_Box_Erro(e.Message);
            }
        }

        /// <summary>
        /// Sends one command, shows the summary before the first '@' and the detail made from the
        /// raw reply after it, and returns that raw reply.
        /// </summary>
        private string Executar(Func<string> comando, Func<string, string> detalhe = null, string codAt = null)
        {
            // When codAt is null, the text of txtCodAtivacao is sent. btnConsultarSAT passes a
            // fixed string here instead.
            string ret = SAT_Utils.ExecutarFunction(comando, codAt ?? txtCodAtivacao.Text);
            // Only the first '@' splits the reply. "OK@A@B" gives the summary "OK" and the raw
            // reply "A@B". With no '@', IndexOf returns -1: the raw reply becomes the whole
            // string, and Substring(0, -1) then throws, which Tratar reports.
            int arroba = ret.IndexOf('@');
            string resposta = ret.Substring(arroba + 1);
            string texto = ret.Substring(0, arroba) + (detalhe == null ? "" : detalhe(resposta));
            // CRLF is first collapsed to LF and every LF is then widened to CRLF. The TextBox
            // shows the breaks, and existing CRLFs are not doubled.
            txtResultado.Text = texto.Replace("\r\n", "\n").Replace("\n", "\r\n");
            // The raw reply is returned so that btnTesteFim can save part of it after displaying
            // it.
            return resposta;
        }

        private string CNPJ(TextBox txt)
        {
            // The text is trimmed and formatted first; that formatted value is the one validated
            // and returned.
            string cnpj = Utils.FormataCNPJ(txt.Text.Trim());
            Utils.Valida_CNPJ(cnpj);
            return cnpj;
        }

        private void btnCarregarDLL_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                SATGenerico sat = new SATGenerico(txtDLL.Text.Trim());
                // This must run before the USB buttons, which cast Funcoes_SAT.Instance to
                // SATGenerico. If that cast fails or the instance is missing, the exception is
                // shown by Tratar.
                Funcoes_SAT.Instance = sat;
                lblInterface.Text = sat.TipoInterface();
            });
        }

        private void btnUSBEthernet_Click(object sender, EventArgs e)
        {
            Tratar(() => ((SATGenerico)Funcoes_SAT.Instance).swedaHabilitarInterfaceUSBEthernet());
        }

        private void btnUSBSerial_Click(object sender, EventArgs e)
        {
            Tratar(() => ((SATGenerico)Funcoes_SAT.Instance).swedaHabilitarInterfaceUSBSerial());
        }

        private void btnAtivar_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                string codAt = txtCodAtivacao.Text;
                // The code must match its confirmation before any command is sent.
                SAT_Utils.VerificaCod_Ativacao(codAt, txtConfCodAtivar.Text);
                string cnpj = CNPJ(txtCNPJAtivar);
                // Enum.Parse on the combo text works because the items were filled with the enum's
                // names.
                int cert = (int)Enum.Parse(typeof(AtivarSAT.Certificados), cmbCertificado.Text);
                int uf = (int)Enum.Parse(typeof(AtivarSAT.Cidades), cmbUF.Text);
                AtivarSAT ativar = new AtivarSAT();
                // Executar falls back to txtCodAtivacao.Text, which is the same value as codAt.
                Executar(() => ativar.Ativar_SAT(cert, codAt, cnpj, uf), resposta =>
                {
                    // The raw reply is handed to ativar before getCSR, so the CSR comes from this
                    // reply.
                    ativar.setReplySAT(resposta);
                    string csr = ativar.getCSR();
                    // An empty CSR adds nothing to the display. Otherwise the CSR is shown,
                    // followed by the text that saveCSR returns.
                    return csr == "" ? "" : "\n\n" + csr + "\n\n" + ativar.saveCSR();
                });
            });
        }

        private void btnAbrirCertificado_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                if (dlgAbrirCertificado.ShowDialog(this) == DialogResult.OK)
                {
                    // The file's text only fills the box; btnEnviarCertificado sends whatever the
                    // box then holds.
                    txtCertificado.Text = FileIO.LerArqTxt(dlgAbrirCertificado.FileName);
                }
            });
        }

        private void btnEnviarCertificado_Click(object sender, EventArgs e)
        {
            Tratar(() => Executar(() => new CERT_ICP_BRASIL().ComunicarCertificadoICPBRASIL(txtCodAtivacao.Text, txtCertificado.Text)));
        }

        private void btnAssociar_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                string sign = txtAssinatura.Text.Trim();
                // Each CNPJ is formatted and validated on its own, then the two are joined with
                // the software house's CNPJ first and the taxpayer's second.
                string cnpjs = CNPJ(txtCNPJSW) + CNPJ(txtCNPJContrib);
                Associar associar = new Associar();
                // The signature is validated before any command is built.
                associar.Valida_ACSign(sign);
                Executar(() => associar.AssociarAssinatura(txtCodAtivacao.Text, cnpjs, sign));
            });
        }

        /// <summary>
        /// Filters an address box through maskIp, with mascara set only for the subnet mask box.
        /// </summary>
        private void Ip_TextChanged(TextBox txt, bool mascara)
        {
            string limpo = UtilsRede.maskIp(txt.Text, mascara);
            // Setting Text raises TextChanged again, so the text is written back only when the
            // filter changed it. Once the text is stable, the comparison ends the recursion.
            if (limpo != txt.Text)
            {
                txt.Text = limpo;
                // Replacing Text moves the caret, so it is put back at the end of the text.
                txt.SelectionStart = limpo.Length;
            }
        }

        private void txtIP_TextChanged(object sender, EventArgs e) { Ip_TextChanged(txtIP, false); }

        private void txtMascara_TextChanged(object sender, EventArgs e) { Ip_TextChanged(txtMascara, true); }

        private void txtGateway_TextChanged(object sender, EventArgs e) { Ip_TextChanged(txtGateway, false); }

        private void txtDNS1_TextChanged(object sender, EventArgs e) { Ip_TextChanged(txtDNS1, false); }

        private void txtDNS2_TextChanged(object sender, EventArgs e) { Ip_TextChanged(txtDNS2, false); }

        private void txtProxyIP_TextChanged(object sender, EventArgs e) { Ip_TextChanged(txtProxyIP, false); }

        private void btnConfigurarRede_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                config cfg = new config();
                cfg.tipoInter = (configTipoInter)Enum.Parse(typeof(configTipoInter), cmbTipoInter.Text);
                // SSID, security and key are only filled for WIFI; other interface types leave
                // them unset.
                if (cfg.tipoInter == configTipoInter.WIFI)
                {
                    cfg.SSID = txtSSID.Text;
                    cfg.seg = cmbSeg.Text;
                    cfg.codigo = txtChaveWifi.Text;
                }
                cfg.tipoLan = (configTipoLan)Enum.Parse(typeof(configTipoLan), cmbTipoLan.Text);
                if (cfg.tipoLan == configTipoLan.IPFIX)
                {
                    // Each address is formatted and then validated, only for a fixed IP (IPFIX). A
                    // bad address throws before anything is sent.
                    cfg.lanIP = UtilsRede.ValidarIP(UtilsRede.formatIp(txtIP.Text));
                    cfg.lanMask = UtilsRede.ValidarIP(UtilsRede.formatIp(txtMascara.Text));
                    cfg.lanGW = UtilsRede.ValidarIP(UtilsRede.formatIp(txtGateway.Text));
                    cfg.lanDNS1 = UtilsRede.ValidarIP(UtilsRede.formatIp(txtDNS1.Text));
                    cfg.lanDNS2 = UtilsRede.ValidarIP(UtilsRede.formatIp(txtDNS2.Text));
                }
                // User and password are always copied, whatever the interface type.
                cfg.usuario = txtUsuario.Text;
                cfg.senha = txtSenha.Text;
                cfg.proxy = (configProxy)cmbProxy.SelectedIndex;
                // The proxy details are sent only when a proxy type other than index 0 is chosen.
                if (cfg.proxy != configProxy.Item0)
                {
                    cfg.proxy_ip = txtProxyIP.Text;
                    cfg.proxy_porta = txtProxyPorta.Text;
                    cfg.proxy_user = txtProxyUsuario.Text;
                    cfg.proxy_senha = txtProxySenha.Text;
                }
                Config_Rede rede = new Config_Rede();
                // The config is turned into XML by encryptXML, and that XML is what gets sent.
                string xml = rede.encryptXML(cfg);
                Executar(() => rede.ConfigurarInterfaceDeRede(txtCodAtivacao.Text, xml));
            });
        }

        /// <summary>
        /// Fills the fields from configRede.xml; the passwords are kept there encrypted, so their
        /// boxes are left empty.
        /// </summary>
        private void btnUltimaConfig_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                config cfg = new XMLRede().getLastConfig();
                // The enum names written here match the combo items, so setting Text selects the
                // matching entry.
                cmbTipoInter.Text = cfg.tipoInter.ToString();
                txtSSID.Text = cfg.SSID;
                cmbSeg.Text = cfg.seg;
                cmbTipoLan.Text = cfg.tipoLan.ToString();
                txtIP.Text = cfg.lanIP;
                txtMascara.Text = cfg.lanMask;
                txtGateway.Text = cfg.lanGW;
                txtDNS1.Text = cfg.lanDNS1;
                txtDNS2.Text = cfg.lanDNS2;
                txtUsuario.Text = cfg.usuario;
                // The stored proxy value is cast back to the combo index, which relies on the item
                // order set in the constructor.
                cmbProxy.SelectedIndex = (int)cfg.proxy;
                txtProxyIP.Text = cfg.proxy_ip;
                txtProxyPorta.Text = cfg.proxy_porta;
                txtProxyUsuario.Text = cfg.proxy_user;
            });
        }

        private void btnConsultarSAT_Click(object sender, EventArgs e)
        {
            // A fixed code replaces the text of txtCodAtivacao for this query.
            Tratar(() => Executar(() => new Status().ConsultarSAT(), null, "commandnoneedpasswd"));
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                Status status = new Status();
                // The pieces returned by printStatusSAT for the raw reply are joined into the
                // detail text.
                Executar(() => status.ConsultarStatusOperacional(txtCodAtivacao.Text), resposta => string.Concat(status.printStatusSAT(resposta)));
            });
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            Tratar(() => Executar(() => new Atualizar().AtualizarSoftwareSAT(txtCodAtivacao.Text)));
        }

        private void btnBloquear_Click(object sender, EventArgs e)
        {
            Tratar(() => Executar(() => new Bloquear().BloquearSAT(txtCodAtivacao.Text)));
        }

        private void btnDesbloquear_Click(object sender, EventArgs e)
        {
            Tratar(() => Executar(() => new Desbloquear().DesbloquearSAT(txtCodAtivacao.Text)));
        }

        private void btnExtrairLogs_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                // log is set inside the detail lambda, which runs during Executar and before
                // Grava_arq. If Executar throws first, Grava_arq is never reached.
                string log = "";
                // The text that getMessageSAT64 returns is both shown after a blank line and kept
                // for the file.
                Executar(() => new ExtrairLog().ExtrairLogs(txtCodAtivacao.Text), r => "\n\n" + (log = SAT_Utils.getMessageSAT64(5, r)));
                // The extracted log is written with the "LogSAT_" prefix.
                SAT_Utils.Grava_arq(log, "LogSAT_");
            });
        }

        private void btnTrocarCod_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                string novo = txtNovoCod.Text, conf = txtConfNovoCod.Text;
                // The new code and its confirmation are checked before sending; the confirmation
                // is also passed with the command.
                SAT_Utils.VerificaCod_Ativacao(novo, conf);
                int opcao = cmbOpcao.SelectedIndex + 1;
                Executar(() => new TrocarCod().TrocarCodigoDeAtivacao(txtCodAtivacao.Text, opcao, novo, conf));
            });
        }

        private void btnTesteFim_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                TesteFim teste = new TesteFim();
                // The test sale XML is built from the signature, the two validated CNPJs and the
                // trimmed state registration (txtIE).
                string dados = teste.getXMLTeste(txtAssinatura.Text.Trim(), CNPJ(txtCNPJSW), CNPJ(txtCNPJContrib), txtIE.Text.Trim());
                // formatTeste builds the displayed detail, while the raw reply is kept for saving.
                string resposta = Executar(() => teste.TesteFimAFim(txtCodAtivacao.Text, dados), teste.formatTeste);
                // The same getMessageSAT64 call as for the logs extracts the CF-e, which is saved
                // with the "CFeTeste_" prefix.
                SAT_Utils.Grava_arq(SAT_Utils.getMessageSAT64(5, resposta), "CFeTeste_");
            });
        }

        private void btnConsultarSessao_Click(object sender, EventArgs e)
        {
            Tratar(() =>
            {
                ConsultaSessao sessao = new ConsultaSessao();
                string numero = txtSessao.Text.Trim();
                // The trimmed session number is passed as text, and formatSessao turns the raw
                // reply into the detail shown.
                Executar(() => sessao.ConsultarNumeroSessao(txtCodAtivacao.Text, numero), sessao.formatSessao);
            });
        }
    }
}
