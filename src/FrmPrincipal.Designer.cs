namespace Ativação_SAT
{
    partial class FrmPrincipal
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpDLL = new System.Windows.Forms.GroupBox();
            this.txtDLL = new System.Windows.Forms.TextBox();
            this.btnCarregarDLL = new System.Windows.Forms.Button();
            this.lblInterface = new System.Windows.Forms.Label();
            this.btnUSBEthernet = new System.Windows.Forms.Button();
            this.btnUSBSerial = new System.Windows.Forms.Button();
            this.grpCodigo = new System.Windows.Forms.GroupBox();
            this.txtCodAtivacao = new System.Windows.Forms.MaskedTextBox();
            this.tabJobs = new System.Windows.Forms.TabControl();
            this.txtResultado = new System.Windows.Forms.TextBox();
            this.tabAtivar = new System.Windows.Forms.TabPage();
            this.tabCertificado = new System.Windows.Forms.TabPage();
            this.tabAssociar = new System.Windows.Forms.TabPage();
            this.tabRede = new System.Windows.Forms.TabPage();
            this.tabFerramentas = new System.Windows.Forms.TabPage();
            this.tabTrocar = new System.Windows.Forms.TabPage();
            this.tabTeste = new System.Windows.Forms.TabPage();
            this.tabSessao = new System.Windows.Forms.TabPage();
            this.lblCNPJAtivar = new System.Windows.Forms.Label();
            this.txtCNPJAtivar = new System.Windows.Forms.TextBox();
            this.lblUF = new System.Windows.Forms.Label();
            this.cmbUF = new System.Windows.Forms.ComboBox();
            this.lblCertificado = new System.Windows.Forms.Label();
            this.cmbCertificado = new System.Windows.Forms.ComboBox();
            this.lblConfCodAtivar = new System.Windows.Forms.Label();
            this.txtConfCodAtivar = new System.Windows.Forms.MaskedTextBox();
            this.btnAtivar = new System.Windows.Forms.Button();
            this.lblCertificadoICP = new System.Windows.Forms.Label();
            this.txtCertificado = new System.Windows.Forms.TextBox();
            this.btnAbrirCertificado = new System.Windows.Forms.Button();
            this.btnEnviarCertificado = new System.Windows.Forms.Button();
            this.lblCNPJSW = new System.Windows.Forms.Label();
            this.txtCNPJSW = new System.Windows.Forms.TextBox();
            this.lblCNPJContrib = new System.Windows.Forms.Label();
            this.txtCNPJContrib = new System.Windows.Forms.TextBox();
            this.lblAssinatura = new System.Windows.Forms.Label();
            this.txtAssinatura = new System.Windows.Forms.TextBox();
            this.btnAssociar = new System.Windows.Forms.Button();
            this.lblTipoInter = new System.Windows.Forms.Label();
            this.cmbTipoInter = new System.Windows.Forms.ComboBox();
            this.lblSSID = new System.Windows.Forms.Label();
            this.txtSSID = new System.Windows.Forms.TextBox();
            this.lblSeg = new System.Windows.Forms.Label();
            this.cmbSeg = new System.Windows.Forms.ComboBox();
            this.lblChaveWifi = new System.Windows.Forms.Label();
            this.txtChaveWifi = new System.Windows.Forms.TextBox();
            this.lblTipoLan = new System.Windows.Forms.Label();
            this.cmbTipoLan = new System.Windows.Forms.ComboBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblMascara = new System.Windows.Forms.Label();
            this.txtMascara = new System.Windows.Forms.TextBox();
            this.lblGateway = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.lblDNS1 = new System.Windows.Forms.Label();
            this.txtDNS1 = new System.Windows.Forms.TextBox();
            this.lblDNS2 = new System.Windows.Forms.Label();
            this.txtDNS2 = new System.Windows.Forms.TextBox();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblSenha = new System.Windows.Forms.Label();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.lblProxy = new System.Windows.Forms.Label();
            this.cmbProxy = new System.Windows.Forms.ComboBox();
            this.lblProxyIP = new System.Windows.Forms.Label();
            this.txtProxyIP = new System.Windows.Forms.TextBox();
            this.lblProxyPorta = new System.Windows.Forms.Label();
            this.txtProxyPorta = new System.Windows.Forms.TextBox();
            this.lblProxyUsuario = new System.Windows.Forms.Label();
            this.txtProxyUsuario = new System.Windows.Forms.TextBox();
            this.lblProxySenha = new System.Windows.Forms.Label();
            this.txtProxySenha = new System.Windows.Forms.TextBox();
            this.btnConfigurarRede = new System.Windows.Forms.Button();
            this.btnUltimaConfig = new System.Windows.Forms.Button();
            this.btnConsultarSAT = new System.Windows.Forms.Button();
            this.btnStatus = new System.Windows.Forms.Button();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.btnBloquear = new System.Windows.Forms.Button();
            this.btnDesbloquear = new System.Windows.Forms.Button();
            this.btnExtrairLogs = new System.Windows.Forms.Button();
            this.lblOpcao = new System.Windows.Forms.Label();
            this.cmbOpcao = new System.Windows.Forms.ComboBox();
            this.lblNovoCod = new System.Windows.Forms.Label();
            this.txtNovoCod = new System.Windows.Forms.MaskedTextBox();
            this.lblConfNovoCod = new System.Windows.Forms.Label();
            this.txtConfNovoCod = new System.Windows.Forms.MaskedTextBox();
            this.btnTrocarCod = new System.Windows.Forms.Button();
            this.lblTesteInfo = new System.Windows.Forms.Label();
            this.lblIE = new System.Windows.Forms.Label();
            this.txtIE = new System.Windows.Forms.TextBox();
            this.btnTesteFim = new System.Windows.Forms.Button();
            this.lblSessao = new System.Windows.Forms.Label();
            this.txtSessao = new System.Windows.Forms.TextBox();
            this.btnConsultarSessao = new System.Windows.Forms.Button();
            this.dlgAbrirCertificado = new System.Windows.Forms.OpenFileDialog();
            this.grpDLL.SuspendLayout();
            this.grpCodigo.SuspendLayout();
            this.tabJobs.SuspendLayout();
            this.tabAtivar.SuspendLayout();
            this.tabCertificado.SuspendLayout();
            this.tabAssociar.SuspendLayout();
            this.tabRede.SuspendLayout();
            this.tabFerramentas.SuspendLayout();
            this.tabTrocar.SuspendLayout();
            this.tabTeste.SuspendLayout();
            this.tabSessao.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDLL
            // 
            this.grpDLL.Controls.Add(this.txtDLL);
            this.grpDLL.Controls.Add(this.btnCarregarDLL);
            this.grpDLL.Controls.Add(this.lblInterface);
            this.grpDLL.Controls.Add(this.btnUSBEthernet);
            this.grpDLL.Controls.Add(this.btnUSBSerial);
            this.grpDLL.Location = new System.Drawing.Point(12, 12);
            this.grpDLL.Name = "grpDLL";
            this.grpDLL.Size = new System.Drawing.Size(520, 82);
            this.grpDLL.Text = "DLL do SAT";
            // 
            // txtDLL
            // 
            this.txtDLL.Location = new System.Drawing.Point(15, 25);
            this.txtDLL.Name = "txtDLL";
            this.txtDLL.Size = new System.Drawing.Size(200, 20);
            this.txtDLL.Text = "SAT.dll";
            // 
            // btnCarregarDLL
            // 
            this.btnCarregarDLL.Location = new System.Drawing.Point(225, 23);
            this.btnCarregarDLL.Name = "btnCarregarDLL";
            this.btnCarregarDLL.Size = new System.Drawing.Size(110, 25);
            this.btnCarregarDLL.Text = "Carregar DLL";
            this.btnCarregarDLL.Click += new System.EventHandler(this.btnCarregarDLL_Click);
            // 
            // lblInterface
            // 
            this.lblInterface.AutoSize = true;
            this.lblInterface.Location = new System.Drawing.Point(15, 55);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Text = "Nenhuma DLL carregada";
            // 
            // btnUSBEthernet
            // 
            this.btnUSBEthernet.Location = new System.Drawing.Point(345, 23);
            this.btnUSBEthernet.Name = "btnUSBEthernet";
            this.btnUSBEthernet.Size = new System.Drawing.Size(165, 25);
            this.btnUSBEthernet.Text = "Habilitar USB Ethernet";
            this.btnUSBEthernet.Click += new System.EventHandler(this.btnUSBEthernet_Click);
            // 
            // btnUSBSerial
            // 
            this.btnUSBSerial.Location = new System.Drawing.Point(345, 50);
            this.btnUSBSerial.Name = "btnUSBSerial";
            this.btnUSBSerial.Size = new System.Drawing.Size(165, 25);
            this.btnUSBSerial.Text = "Habilitar USB Serial";
            this.btnUSBSerial.Click += new System.EventHandler(this.btnUSBSerial_Click);
            // 
            // grpCodigo
            // 
            this.grpCodigo.Controls.Add(this.txtCodAtivacao);
            this.grpCodigo.Location = new System.Drawing.Point(544, 12);
            this.grpCodigo.Name = "grpCodigo";
            this.grpCodigo.Size = new System.Drawing.Size(260, 82);
            this.grpCodigo.Text = "Código de ativação";
            // 
            // txtCodAtivacao
            // 
            this.txtCodAtivacao.PasswordChar = '*';
            this.txtCodAtivacao.Location = new System.Drawing.Point(15, 25);
            this.txtCodAtivacao.Name = "txtCodAtivacao";
            this.txtCodAtivacao.Size = new System.Drawing.Size(230, 20);
            // 
            // tabJobs
            // 
            this.tabJobs.Controls.Add(this.tabAtivar);
            this.tabJobs.Controls.Add(this.tabCertificado);
            this.tabJobs.Controls.Add(this.tabAssociar);
            this.tabJobs.Controls.Add(this.tabRede);
            this.tabJobs.Controls.Add(this.tabFerramentas);
            this.tabJobs.Controls.Add(this.tabTrocar);
            this.tabJobs.Controls.Add(this.tabTeste);
            this.tabJobs.Controls.Add(this.tabSessao);
            this.tabJobs.Multiline = true;
            this.tabJobs.Location = new System.Drawing.Point(12, 100);
            this.tabJobs.Name = "tabJobs";
            this.tabJobs.Size = new System.Drawing.Size(520, 710);
            // 
            // txtResultado
            // 
            this.txtResultado.Multiline = true;
            this.txtResultado.ReadOnly = true;
            this.txtResultado.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResultado.WordWrap = false;
            this.txtResultado.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtResultado.Location = new System.Drawing.Point(544, 106);
            this.txtResultado.Name = "txtResultado";
            this.txtResultado.Size = new System.Drawing.Size(524, 704);
            // 
            // tabAtivar
            // 
            this.tabAtivar.Controls.Add(this.lblCNPJAtivar);
            this.tabAtivar.Controls.Add(this.txtCNPJAtivar);
            this.tabAtivar.Controls.Add(this.lblUF);
            this.tabAtivar.Controls.Add(this.cmbUF);
            this.tabAtivar.Controls.Add(this.lblCertificado);
            this.tabAtivar.Controls.Add(this.cmbCertificado);
            this.tabAtivar.Controls.Add(this.lblConfCodAtivar);
            this.tabAtivar.Controls.Add(this.txtConfCodAtivar);
            this.tabAtivar.Controls.Add(this.btnAtivar);
            this.tabAtivar.Location = new System.Drawing.Point(4, 22);
            this.tabAtivar.Name = "tabAtivar";
            this.tabAtivar.Size = new System.Drawing.Size(512, 684);
            this.tabAtivar.Text = "Ativar";
            // 
            // tabCertificado
            // 
            this.tabCertificado.Controls.Add(this.lblCertificadoICP);
            this.tabCertificado.Controls.Add(this.txtCertificado);
            this.tabCertificado.Controls.Add(this.btnAbrirCertificado);
            this.tabCertificado.Controls.Add(this.btnEnviarCertificado);
            this.tabCertificado.Location = new System.Drawing.Point(4, 22);
            this.tabCertificado.Name = "tabCertificado";
            this.tabCertificado.Size = new System.Drawing.Size(512, 684);
            this.tabCertificado.Text = "Certificado";
            // 
            // tabAssociar
            // 
            this.tabAssociar.Controls.Add(this.lblCNPJSW);
            this.tabAssociar.Controls.Add(this.txtCNPJSW);
            this.tabAssociar.Controls.Add(this.lblCNPJContrib);
            this.tabAssociar.Controls.Add(this.txtCNPJContrib);
            this.tabAssociar.Controls.Add(this.lblAssinatura);
            this.tabAssociar.Controls.Add(this.txtAssinatura);
            this.tabAssociar.Controls.Add(this.btnAssociar);
            this.tabAssociar.Location = new System.Drawing.Point(4, 22);
            this.tabAssociar.Name = "tabAssociar";
            this.tabAssociar.Size = new System.Drawing.Size(512, 684);
            this.tabAssociar.Text = "Associar";
            // 
            // tabRede
            // 
            this.tabRede.Controls.Add(this.lblTipoInter);
            this.tabRede.Controls.Add(this.cmbTipoInter);
            this.tabRede.Controls.Add(this.lblSSID);
            this.tabRede.Controls.Add(this.txtSSID);
            this.tabRede.Controls.Add(this.lblSeg);
            this.tabRede.Controls.Add(this.cmbSeg);
            this.tabRede.Controls.Add(this.lblChaveWifi);
            this.tabRede.Controls.Add(this.txtChaveWifi);
            this.tabRede.Controls.Add(this.lblTipoLan);
            this.tabRede.Controls.Add(this.cmbTipoLan);
            this.tabRede.Controls.Add(this.lblIP);
            this.tabRede.Controls.Add(this.txtIP);
            this.tabRede.Controls.Add(this.lblMascara);
            this.tabRede.Controls.Add(this.txtMascara);
            this.tabRede.Controls.Add(this.lblGateway);
            this.tabRede.Controls.Add(this.txtGateway);
            this.tabRede.Controls.Add(this.lblDNS1);
            this.tabRede.Controls.Add(this.txtDNS1);
            this.tabRede.Controls.Add(this.lblDNS2);
            this.tabRede.Controls.Add(this.txtDNS2);
            this.tabRede.Controls.Add(this.lblUsuario);
            this.tabRede.Controls.Add(this.txtUsuario);
            this.tabRede.Controls.Add(this.lblSenha);
            this.tabRede.Controls.Add(this.txtSenha);
            this.tabRede.Controls.Add(this.lblProxy);
            this.tabRede.Controls.Add(this.cmbProxy);
            this.tabRede.Controls.Add(this.lblProxyIP);
            this.tabRede.Controls.Add(this.txtProxyIP);
            this.tabRede.Controls.Add(this.lblProxyPorta);
            this.tabRede.Controls.Add(this.txtProxyPorta);
            this.tabRede.Controls.Add(this.lblProxyUsuario);
            this.tabRede.Controls.Add(this.txtProxyUsuario);
            this.tabRede.Controls.Add(this.lblProxySenha);
            this.tabRede.Controls.Add(this.txtProxySenha);
            this.tabRede.Controls.Add(this.btnConfigurarRede);
            this.tabRede.Controls.Add(this.btnUltimaConfig);
            this.tabRede.Location = new System.Drawing.Point(4, 22);
            this.tabRede.Name = "tabRede";
            this.tabRede.Size = new System.Drawing.Size(512, 684);
            this.tabRede.Text = "Rede";
            // 
            // tabFerramentas
            // 
            this.tabFerramentas.Controls.Add(this.btnConsultarSAT);
            this.tabFerramentas.Controls.Add(this.btnStatus);
            this.tabFerramentas.Controls.Add(this.btnAtualizar);
            this.tabFerramentas.Controls.Add(this.btnBloquear);
            this.tabFerramentas.Controls.Add(this.btnDesbloquear);
            this.tabFerramentas.Controls.Add(this.btnExtrairLogs);
            this.tabFerramentas.Location = new System.Drawing.Point(4, 22);
            this.tabFerramentas.Name = "tabFerramentas";
            this.tabFerramentas.Size = new System.Drawing.Size(512, 684);
            this.tabFerramentas.Text = "Ferramentas";
            // 
            // tabTrocar
            // 
            this.tabTrocar.Controls.Add(this.lblOpcao);
            this.tabTrocar.Controls.Add(this.cmbOpcao);
            this.tabTrocar.Controls.Add(this.lblNovoCod);
            this.tabTrocar.Controls.Add(this.txtNovoCod);
            this.tabTrocar.Controls.Add(this.lblConfNovoCod);
            this.tabTrocar.Controls.Add(this.txtConfNovoCod);
            this.tabTrocar.Controls.Add(this.btnTrocarCod);
            this.tabTrocar.Location = new System.Drawing.Point(4, 22);
            this.tabTrocar.Name = "tabTrocar";
            this.tabTrocar.Size = new System.Drawing.Size(512, 684);
            this.tabTrocar.Text = "Trocar código";
            // 
            // tabTeste
            // 
            this.tabTeste.Controls.Add(this.lblTesteInfo);
            this.tabTeste.Controls.Add(this.lblIE);
            this.tabTeste.Controls.Add(this.txtIE);
            this.tabTeste.Controls.Add(this.btnTesteFim);
            this.tabTeste.Location = new System.Drawing.Point(4, 22);
            this.tabTeste.Name = "tabTeste";
            this.tabTeste.Size = new System.Drawing.Size(512, 684);
            this.tabTeste.Text = "Teste fim a fim";
            // 
            // tabSessao
            // 
            this.tabSessao.Controls.Add(this.lblSessao);
            this.tabSessao.Controls.Add(this.txtSessao);
            this.tabSessao.Controls.Add(this.btnConsultarSessao);
            this.tabSessao.Location = new System.Drawing.Point(4, 22);
            this.tabSessao.Name = "tabSessao";
            this.tabSessao.Size = new System.Drawing.Size(512, 684);
            this.tabSessao.Text = "Consultar sessão";
            // 
            // lblCNPJAtivar
            // 
            this.lblCNPJAtivar.AutoSize = true;
            this.lblCNPJAtivar.Location = new System.Drawing.Point(15, 23);
            this.lblCNPJAtivar.Name = "lblCNPJAtivar";
            this.lblCNPJAtivar.Text = "CNPJ do contribuinte";
            // 
            // txtCNPJAtivar
            // 
            this.txtCNPJAtivar.Location = new System.Drawing.Point(200, 20);
            this.txtCNPJAtivar.Name = "txtCNPJAtivar";
            this.txtCNPJAtivar.Size = new System.Drawing.Size(250, 20);
            // 
            // lblUF
            // 
            this.lblUF.AutoSize = true;
            this.lblUF.Location = new System.Drawing.Point(15, 53);
            this.lblUF.Name = "lblUF";
            this.lblUF.Text = "UF";
            // 
            // cmbUF
            // 
            this.cmbUF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUF.Location = new System.Drawing.Point(200, 50);
            this.cmbUF.Name = "cmbUF";
            this.cmbUF.Size = new System.Drawing.Size(250, 21);
            // 
            // lblCertificado
            // 
            this.lblCertificado.AutoSize = true;
            this.lblCertificado.Location = new System.Drawing.Point(15, 83);
            this.lblCertificado.Name = "lblCertificado";
            this.lblCertificado.Text = "Tipo de certificado";
            // 
            // cmbCertificado
            // 
            this.cmbCertificado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCertificado.Location = new System.Drawing.Point(200, 80);
            this.cmbCertificado.Name = "cmbCertificado";
            this.cmbCertificado.Size = new System.Drawing.Size(250, 21);
            // 
            // lblConfCodAtivar
            // 
            this.lblConfCodAtivar.AutoSize = true;
            this.lblConfCodAtivar.Location = new System.Drawing.Point(15, 113);
            this.lblConfCodAtivar.Name = "lblConfCodAtivar";
            this.lblConfCodAtivar.Text = "Confirmação do código";
            // 
            // txtConfCodAtivar
            // 
            this.txtConfCodAtivar.PasswordChar = '*';
            this.txtConfCodAtivar.Location = new System.Drawing.Point(200, 110);
            this.txtConfCodAtivar.Name = "txtConfCodAtivar";
            this.txtConfCodAtivar.Size = new System.Drawing.Size(250, 20);
            // 
            // btnAtivar
            // 
            this.btnAtivar.Location = new System.Drawing.Point(200, 145);
            this.btnAtivar.Name = "btnAtivar";
            this.btnAtivar.Size = new System.Drawing.Size(150, 30);
            this.btnAtivar.Text = "Ativar SAT";
            this.btnAtivar.Click += new System.EventHandler(this.btnAtivar_Click);
            // 
            // lblCertificadoICP
            // 
            this.lblCertificadoICP.AutoSize = true;
            this.lblCertificadoICP.Location = new System.Drawing.Point(15, 20);
            this.lblCertificadoICP.Name = "lblCertificadoICP";
            this.lblCertificadoICP.Text = "Certificado (texto PEM)";
            // 
            // txtCertificado
            // 
            this.txtCertificado.Multiline = true;
            this.txtCertificado.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCertificado.Location = new System.Drawing.Point(15, 45);
            this.txtCertificado.Name = "txtCertificado";
            this.txtCertificado.Size = new System.Drawing.Size(480, 400);
            // 
            // btnAbrirCertificado
            // 
            this.btnAbrirCertificado.Location = new System.Drawing.Point(15, 455);
            this.btnAbrirCertificado.Name = "btnAbrirCertificado";
            this.btnAbrirCertificado.Size = new System.Drawing.Size(150, 30);
            this.btnAbrirCertificado.Text = "Abrir arquivo...";
            this.btnAbrirCertificado.Click += new System.EventHandler(this.btnAbrirCertificado_Click);
            // 
            // btnEnviarCertificado
            // 
            this.btnEnviarCertificado.Location = new System.Drawing.Point(175, 455);
            this.btnEnviarCertificado.Name = "btnEnviarCertificado";
            this.btnEnviarCertificado.Size = new System.Drawing.Size(150, 30);
            this.btnEnviarCertificado.Text = "Enviar certificado";
            this.btnEnviarCertificado.Click += new System.EventHandler(this.btnEnviarCertificado_Click);
            // 
            // lblCNPJSW
            // 
            this.lblCNPJSW.AutoSize = true;
            this.lblCNPJSW.Location = new System.Drawing.Point(15, 23);
            this.lblCNPJSW.Name = "lblCNPJSW";
            this.lblCNPJSW.Text = "CNPJ da software house";
            // 
            // txtCNPJSW
            // 
            this.txtCNPJSW.Location = new System.Drawing.Point(200, 20);
            this.txtCNPJSW.Name = "txtCNPJSW";
            this.txtCNPJSW.Size = new System.Drawing.Size(250, 20);
            // 
            // lblCNPJContrib
            // 
            this.lblCNPJContrib.AutoSize = true;
            this.lblCNPJContrib.Location = new System.Drawing.Point(15, 53);
            this.lblCNPJContrib.Name = "lblCNPJContrib";
            this.lblCNPJContrib.Text = "CNPJ do contribuinte";
            // 
            // txtCNPJContrib
            // 
            this.txtCNPJContrib.Location = new System.Drawing.Point(200, 50);
            this.txtCNPJContrib.Name = "txtCNPJContrib";
            this.txtCNPJContrib.Size = new System.Drawing.Size(250, 20);
            // 
            // lblAssinatura
            // 
            this.lblAssinatura.AutoSize = true;
            this.lblAssinatura.Location = new System.Drawing.Point(15, 83);
            this.lblAssinatura.Name = "lblAssinatura";
            this.lblAssinatura.Text = "Assinatura (signAC)";
            // 
            // txtAssinatura
            // 
            this.txtAssinatura.Multiline = true;
            this.txtAssinatura.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAssinatura.Location = new System.Drawing.Point(15, 105);
            this.txtAssinatura.Name = "txtAssinatura";
            this.txtAssinatura.Size = new System.Drawing.Size(480, 250);
            // 
            // btnAssociar
            // 
            this.btnAssociar.Location = new System.Drawing.Point(15, 365);
            this.btnAssociar.Name = "btnAssociar";
            this.btnAssociar.Size = new System.Drawing.Size(150, 30);
            this.btnAssociar.Text = "Associar assinatura";
            this.btnAssociar.Click += new System.EventHandler(this.btnAssociar_Click);
            // 
            // lblTipoInter
            // 
            this.lblTipoInter.AutoSize = true;
            this.lblTipoInter.Location = new System.Drawing.Point(15, 23);
            this.lblTipoInter.Name = "lblTipoInter";
            this.lblTipoInter.Text = "Tipo de interface";
            // 
            // cmbTipoInter
            // 
            this.cmbTipoInter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoInter.Location = new System.Drawing.Point(200, 20);
            this.cmbTipoInter.Name = "cmbTipoInter";
            this.cmbTipoInter.Size = new System.Drawing.Size(250, 21);
            // 
            // lblSSID
            // 
            this.lblSSID.AutoSize = true;
            this.lblSSID.Location = new System.Drawing.Point(15, 53);
            this.lblSSID.Name = "lblSSID";
            this.lblSSID.Text = "SSID";
            // 
            // txtSSID
            // 
            this.txtSSID.Location = new System.Drawing.Point(200, 50);
            this.txtSSID.Name = "txtSSID";
            this.txtSSID.Size = new System.Drawing.Size(250, 20);
            // 
            // lblSeg
            // 
            this.lblSeg.AutoSize = true;
            this.lblSeg.Location = new System.Drawing.Point(15, 83);
            this.lblSeg.Name = "lblSeg";
            this.lblSeg.Text = "Segurança";
            // 
            // cmbSeg
            // 
            this.cmbSeg.Location = new System.Drawing.Point(200, 80);
            this.cmbSeg.Name = "cmbSeg";
            this.cmbSeg.Size = new System.Drawing.Size(250, 21);
            // 
            // lblChaveWifi
            // 
            this.lblChaveWifi.AutoSize = true;
            this.lblChaveWifi.Location = new System.Drawing.Point(15, 113);
            this.lblChaveWifi.Name = "lblChaveWifi";
            this.lblChaveWifi.Text = "Chave Wi-Fi";
            // 
            // txtChaveWifi
            // 
            this.txtChaveWifi.PasswordChar = '*';
            this.txtChaveWifi.Location = new System.Drawing.Point(200, 110);
            this.txtChaveWifi.Name = "txtChaveWifi";
            this.txtChaveWifi.Size = new System.Drawing.Size(250, 20);
            // 
            // lblTipoLan
            // 
            this.lblTipoLan.AutoSize = true;
            this.lblTipoLan.Location = new System.Drawing.Point(15, 143);
            this.lblTipoLan.Name = "lblTipoLan";
            this.lblTipoLan.Text = "Tipo de LAN";
            // 
            // cmbTipoLan
            // 
            this.cmbTipoLan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoLan.Location = new System.Drawing.Point(200, 140);
            this.cmbTipoLan.Name = "cmbTipoLan";
            this.cmbTipoLan.Size = new System.Drawing.Size(250, 21);
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(15, 173);
            this.lblIP.Name = "lblIP";
            this.lblIP.Text = "IP";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(200, 170);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(250, 20);
            this.txtIP.TextChanged += new System.EventHandler(this.txtIP_TextChanged);
            // 
            // lblMascara
            // 
            this.lblMascara.AutoSize = true;
            this.lblMascara.Location = new System.Drawing.Point(15, 203);
            this.lblMascara.Name = "lblMascara";
            this.lblMascara.Text = "Máscara";
            // 
            // txtMascara
            // 
            this.txtMascara.Location = new System.Drawing.Point(200, 200);
            this.txtMascara.Name = "txtMascara";
            this.txtMascara.Size = new System.Drawing.Size(250, 20);
            this.txtMascara.TextChanged += new System.EventHandler(this.txtMascara_TextChanged);
            // 
            // lblGateway
            // 
            this.lblGateway.AutoSize = true;
            this.lblGateway.Location = new System.Drawing.Point(15, 233);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Text = "Gateway";
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(200, 230);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(250, 20);
            this.txtGateway.TextChanged += new System.EventHandler(this.txtGateway_TextChanged);
            // 
            // lblDNS1
            // 
            this.lblDNS1.AutoSize = true;
            this.lblDNS1.Location = new System.Drawing.Point(15, 263);
            this.lblDNS1.Name = "lblDNS1";
            this.lblDNS1.Text = "DNS 1";
            // 
            // txtDNS1
            // 
            this.txtDNS1.Location = new System.Drawing.Point(200, 260);
            this.txtDNS1.Name = "txtDNS1";
            this.txtDNS1.Size = new System.Drawing.Size(250, 20);
            this.txtDNS1.TextChanged += new System.EventHandler(this.txtDNS1_TextChanged);
            // 
            // lblDNS2
            // 
            this.lblDNS2.AutoSize = true;
            this.lblDNS2.Location = new System.Drawing.Point(15, 293);
            this.lblDNS2.Name = "lblDNS2";
            this.lblDNS2.Text = "DNS 2";
            // 
            // txtDNS2
            // 
            this.txtDNS2.Location = new System.Drawing.Point(200, 290);
            this.txtDNS2.Name = "txtDNS2";
            this.txtDNS2.Size = new System.Drawing.Size(250, 20);
            this.txtDNS2.TextChanged += new System.EventHandler(this.txtDNS2_TextChanged);
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(15, 323);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuário";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(200, 320);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(250, 20);
            // 
            // lblSenha
            // 
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(15, 353);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Text = "Senha";
            // 
            // txtSenha
            // 
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Location = new System.Drawing.Point(200, 350);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Size = new System.Drawing.Size(250, 20);
            // 
            // lblProxy
            // 
            this.lblProxy.AutoSize = true;
            this.lblProxy.Location = new System.Drawing.Point(15, 383);
            this.lblProxy.Name = "lblProxy";
            this.lblProxy.Text = "Proxy";
            // 
            // cmbProxy
            // 
            this.cmbProxy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProxy.Location = new System.Drawing.Point(200, 380);
            this.cmbProxy.Name = "cmbProxy";
            this.cmbProxy.Size = new System.Drawing.Size(250, 21);
            // 
            // lblProxyIP
            // 
            this.lblProxyIP.AutoSize = true;
            this.lblProxyIP.Location = new System.Drawing.Point(15, 413);
            this.lblProxyIP.Name = "lblProxyIP";
            this.lblProxyIP.Text = "IP do proxy";
            // 
            // txtProxyIP
            // 
            this.txtProxyIP.Location = new System.Drawing.Point(200, 410);
            this.txtProxyIP.Name = "txtProxyIP";
            this.txtProxyIP.Size = new System.Drawing.Size(250, 20);
            this.txtProxyIP.TextChanged += new System.EventHandler(this.txtProxyIP_TextChanged);
            // 
            // lblProxyPorta
            // 
            this.lblProxyPorta.AutoSize = true;
            this.lblProxyPorta.Location = new System.Drawing.Point(15, 443);
            this.lblProxyPorta.Name = "lblProxyPorta";
            this.lblProxyPorta.Text = "Porta do proxy";
            // 
            // txtProxyPorta
            // 
            this.txtProxyPorta.Location = new System.Drawing.Point(200, 440);
            this.txtProxyPorta.Name = "txtProxyPorta";
            this.txtProxyPorta.Size = new System.Drawing.Size(250, 20);
            // 
            // lblProxyUsuario
            // 
            this.lblProxyUsuario.AutoSize = true;
            this.lblProxyUsuario.Location = new System.Drawing.Point(15, 473);
            this.lblProxyUsuario.Name = "lblProxyUsuario";
            this.lblProxyUsuario.Text = "Usuário do proxy";
            // 
            // txtProxyUsuario
            // 
            this.txtProxyUsuario.Location = new System.Drawing.Point(200, 470);
            this.txtProxyUsuario.Name = "txtProxyUsuario";
            this.txtProxyUsuario.Size = new System.Drawing.Size(250, 20);
            // 
            // lblProxySenha
            // 
            this.lblProxySenha.AutoSize = true;
            this.lblProxySenha.Location = new System.Drawing.Point(15, 503);
            this.lblProxySenha.Name = "lblProxySenha";
            this.lblProxySenha.Text = "Senha do proxy";
            // 
            // txtProxySenha
            // 
            this.txtProxySenha.PasswordChar = '*';
            this.txtProxySenha.Location = new System.Drawing.Point(200, 500);
            this.txtProxySenha.Name = "txtProxySenha";
            this.txtProxySenha.Size = new System.Drawing.Size(250, 20);
            // 
            // btnConfigurarRede
            // 
            this.btnConfigurarRede.Location = new System.Drawing.Point(200, 535);
            this.btnConfigurarRede.Name = "btnConfigurarRede";
            this.btnConfigurarRede.Size = new System.Drawing.Size(150, 30);
            this.btnConfigurarRede.Text = "Configurar";
            this.btnConfigurarRede.Click += new System.EventHandler(this.btnConfigurarRede_Click);
            // 
            // btnUltimaConfig
            // 
            this.btnUltimaConfig.Location = new System.Drawing.Point(360, 535);
            this.btnUltimaConfig.Name = "btnUltimaConfig";
            this.btnUltimaConfig.Size = new System.Drawing.Size(150, 30);
            this.btnUltimaConfig.Text = "Última configuração";
            this.btnUltimaConfig.Click += new System.EventHandler(this.btnUltimaConfig_Click);
            // 
            // btnConsultarSAT
            // 
            this.btnConsultarSAT.Location = new System.Drawing.Point(15, 20);
            this.btnConsultarSAT.Name = "btnConsultarSAT";
            this.btnConsultarSAT.Size = new System.Drawing.Size(250, 30);
            this.btnConsultarSAT.Text = "Consultar SAT";
            this.btnConsultarSAT.Click += new System.EventHandler(this.btnConsultarSAT_Click);
            // 
            // btnStatus
            // 
            this.btnStatus.Location = new System.Drawing.Point(15, 60);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(250, 30);
            this.btnStatus.Text = "Status operacional";
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Location = new System.Drawing.Point(15, 100);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(250, 30);
            this.btnAtualizar.Text = "Atualizar software";
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // btnBloquear
            // 
            this.btnBloquear.Location = new System.Drawing.Point(15, 140);
            this.btnBloquear.Name = "btnBloquear";
            this.btnBloquear.Size = new System.Drawing.Size(250, 30);
            this.btnBloquear.Text = "Bloquear SAT";
            this.btnBloquear.Click += new System.EventHandler(this.btnBloquear_Click);
            // 
            // btnDesbloquear
            // 
            this.btnDesbloquear.Location = new System.Drawing.Point(15, 180);
            this.btnDesbloquear.Name = "btnDesbloquear";
            this.btnDesbloquear.Size = new System.Drawing.Size(250, 30);
            this.btnDesbloquear.Text = "Desbloquear SAT";
            this.btnDesbloquear.Click += new System.EventHandler(this.btnDesbloquear_Click);
            // 
            // btnExtrairLogs
            // 
            this.btnExtrairLogs.Location = new System.Drawing.Point(15, 220);
            this.btnExtrairLogs.Name = "btnExtrairLogs";
            this.btnExtrairLogs.Size = new System.Drawing.Size(250, 30);
            this.btnExtrairLogs.Text = "Extrair logs";
            this.btnExtrairLogs.Click += new System.EventHandler(this.btnExtrairLogs_Click);
            // 
            // lblOpcao
            // 
            this.lblOpcao.AutoSize = true;
            this.lblOpcao.Location = new System.Drawing.Point(15, 23);
            this.lblOpcao.Name = "lblOpcao";
            this.lblOpcao.Text = "Opção";
            // 
            // cmbOpcao
            // 
            this.cmbOpcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOpcao.Location = new System.Drawing.Point(200, 20);
            this.cmbOpcao.Name = "cmbOpcao";
            this.cmbOpcao.Size = new System.Drawing.Size(250, 21);
            // 
            // lblNovoCod
            // 
            this.lblNovoCod.AutoSize = true;
            this.lblNovoCod.Location = new System.Drawing.Point(15, 53);
            this.lblNovoCod.Name = "lblNovoCod";
            this.lblNovoCod.Text = "Novo código";
            // 
            // txtNovoCod
            // 
            this.txtNovoCod.PasswordChar = '*';
            this.txtNovoCod.Location = new System.Drawing.Point(200, 50);
            this.txtNovoCod.Name = "txtNovoCod";
            this.txtNovoCod.Size = new System.Drawing.Size(250, 20);
            // 
            // lblConfNovoCod
            // 
            this.lblConfNovoCod.AutoSize = true;
            this.lblConfNovoCod.Location = new System.Drawing.Point(15, 83);
            this.lblConfNovoCod.Name = "lblConfNovoCod";
            this.lblConfNovoCod.Text = "Confirmação do novo código";
            // 
            // txtConfNovoCod
            // 
            this.txtConfNovoCod.PasswordChar = '*';
            this.txtConfNovoCod.Location = new System.Drawing.Point(200, 80);
            this.txtConfNovoCod.Name = "txtConfNovoCod";
            this.txtConfNovoCod.Size = new System.Drawing.Size(250, 20);
            // 
            // btnTrocarCod
            // 
            this.btnTrocarCod.Location = new System.Drawing.Point(200, 115);
            this.btnTrocarCod.Name = "btnTrocarCod";
            this.btnTrocarCod.Size = new System.Drawing.Size(150, 30);
            this.btnTrocarCod.Text = "Trocar código";
            this.btnTrocarCod.Click += new System.EventHandler(this.btnTrocarCod_Click);
            // 
            // lblTesteInfo
            // 
            this.lblTesteInfo.AutoSize = true;
            this.lblTesteInfo.Location = new System.Drawing.Point(15, 20);
            this.lblTesteInfo.Name = "lblTesteInfo";
            this.lblTesteInfo.Text = "Assinatura e CNPJs: os da aba Associar.";
            // 
            // lblIE
            // 
            this.lblIE.AutoSize = true;
            this.lblIE.Location = new System.Drawing.Point(15, 53);
            this.lblIE.Name = "lblIE";
            this.lblIE.Text = "IE do contribuinte";
            // 
            // txtIE
            // 
            this.txtIE.Location = new System.Drawing.Point(200, 50);
            this.txtIE.Name = "txtIE";
            this.txtIE.Size = new System.Drawing.Size(250, 20);
            // 
            // btnTesteFim
            // 
            this.btnTesteFim.Location = new System.Drawing.Point(200, 85);
            this.btnTesteFim.Name = "btnTesteFim";
            this.btnTesteFim.Size = new System.Drawing.Size(150, 30);
            this.btnTesteFim.Text = "Teste fim a fim";
            this.btnTesteFim.Click += new System.EventHandler(this.btnTesteFim_Click);
            // 
            // lblSessao
            // 
            this.lblSessao.AutoSize = true;
            this.lblSessao.Location = new System.Drawing.Point(15, 23);
            this.lblSessao.Name = "lblSessao";
            this.lblSessao.Text = "Número da sessão";
            // 
            // txtSessao
            // 
            this.txtSessao.Location = new System.Drawing.Point(200, 20);
            this.txtSessao.Name = "txtSessao";
            this.txtSessao.Size = new System.Drawing.Size(250, 20);
            // 
            // btnConsultarSessao
            // 
            this.btnConsultarSessao.Location = new System.Drawing.Point(200, 55);
            this.btnConsultarSessao.Name = "btnConsultarSessao";
            this.btnConsultarSessao.Size = new System.Drawing.Size(150, 30);
            this.btnConsultarSessao.Text = "Consultar sessão";
            this.btnConsultarSessao.Click += new System.EventHandler(this.btnConsultarSessao_Click);
            // 
            // dlgAbrirCertificado
            // 
            this.dlgAbrirCertificado.Filter = "Certificado (*.pem;*.cer;*.crt)|*.pem;*.cer;*.crt|Todos os arquivos (*.*)|*.*";
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 822);
            this.Controls.Add(this.grpDLL);
            this.Controls.Add(this.grpCodigo);
            this.Controls.Add(this.tabJobs);
            this.Controls.Add(this.txtResultado);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ativação SAT";
            this.tabSessao.ResumeLayout(false);
            this.tabSessao.PerformLayout();
            this.tabTeste.ResumeLayout(false);
            this.tabTeste.PerformLayout();
            this.tabTrocar.ResumeLayout(false);
            this.tabTrocar.PerformLayout();
            this.tabFerramentas.ResumeLayout(false);
            this.tabFerramentas.PerformLayout();
            this.tabRede.ResumeLayout(false);
            this.tabRede.PerformLayout();
            this.tabAssociar.ResumeLayout(false);
            this.tabAssociar.PerformLayout();
            this.tabCertificado.ResumeLayout(false);
            this.tabCertificado.PerformLayout();
            this.tabAtivar.ResumeLayout(false);
            this.tabAtivar.PerformLayout();
            this.tabJobs.ResumeLayout(false);
            this.grpCodigo.ResumeLayout(false);
            this.grpCodigo.PerformLayout();
            this.grpDLL.ResumeLayout(false);
            this.grpDLL.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDLL;
        private System.Windows.Forms.TextBox txtDLL;
        private System.Windows.Forms.Button btnCarregarDLL;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.Button btnUSBEthernet;
        private System.Windows.Forms.Button btnUSBSerial;
        private System.Windows.Forms.GroupBox grpCodigo;
        private System.Windows.Forms.MaskedTextBox txtCodAtivacao;
        private System.Windows.Forms.TabControl tabJobs;
        private System.Windows.Forms.TextBox txtResultado;
        private System.Windows.Forms.TabPage tabAtivar;
        private System.Windows.Forms.TabPage tabCertificado;
        private System.Windows.Forms.TabPage tabAssociar;
        private System.Windows.Forms.TabPage tabRede;
        private System.Windows.Forms.TabPage tabFerramentas;
        private System.Windows.Forms.TabPage tabTrocar;
        private System.Windows.Forms.TabPage tabTeste;
        private System.Windows.Forms.TabPage tabSessao;
        private System.Windows.Forms.Label lblCNPJAtivar;
        private System.Windows.Forms.TextBox txtCNPJAtivar;
        private System.Windows.Forms.Label lblUF;
        private System.Windows.Forms.ComboBox cmbUF;
        private System.Windows.Forms.Label lblCertificado;
        private System.Windows.Forms.ComboBox cmbCertificado;
        private System.Windows.Forms.Label lblConfCodAtivar;
        private System.Windows.Forms.MaskedTextBox txtConfCodAtivar;
        private System.Windows.Forms.Button btnAtivar;
        private System.Windows.Forms.Label lblCertificadoICP;
        private System.Windows.Forms.TextBox txtCertificado;
        private System.Windows.Forms.Button btnAbrirCertificado;
        private System.Windows.Forms.Button btnEnviarCertificado;
        private System.Windows.Forms.Label lblCNPJSW;
        private System.Windows.Forms.TextBox txtCNPJSW;
        private System.Windows.Forms.Label lblCNPJContrib;
        private System.Windows.Forms.TextBox txtCNPJContrib;
        private System.Windows.Forms.Label lblAssinatura;
        private System.Windows.Forms.TextBox txtAssinatura;
        private System.Windows.Forms.Button btnAssociar;
        private System.Windows.Forms.Label lblTipoInter;
        private System.Windows.Forms.ComboBox cmbTipoInter;
        private System.Windows.Forms.Label lblSSID;
        private System.Windows.Forms.TextBox txtSSID;
        private System.Windows.Forms.Label lblSeg;
        private System.Windows.Forms.ComboBox cmbSeg;
        private System.Windows.Forms.Label lblChaveWifi;
        private System.Windows.Forms.TextBox txtChaveWifi;
        private System.Windows.Forms.Label lblTipoLan;
        private System.Windows.Forms.ComboBox cmbTipoLan;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblMascara;
        private System.Windows.Forms.TextBox txtMascara;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Label lblDNS1;
        private System.Windows.Forms.TextBox txtDNS1;
        private System.Windows.Forms.Label lblDNS2;
        private System.Windows.Forms.TextBox txtDNS2;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblSenha;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.Label lblProxy;
        private System.Windows.Forms.ComboBox cmbProxy;
        private System.Windows.Forms.Label lblProxyIP;
        private System.Windows.Forms.TextBox txtProxyIP;
        private System.Windows.Forms.Label lblProxyPorta;
        private System.Windows.Forms.TextBox txtProxyPorta;
        private System.Windows.Forms.Label lblProxyUsuario;
        private System.Windows.Forms.TextBox txtProxyUsuario;
        private System.Windows.Forms.Label lblProxySenha;
        private System.Windows.Forms.TextBox txtProxySenha;
        private System.Windows.Forms.Button btnConfigurarRede;
        private System.Windows.Forms.Button btnUltimaConfig;
        private System.Windows.Forms.Button btnConsultarSAT;
        private System.Windows.Forms.Button btnStatus;
        private System.Windows.Forms.Button btnAtualizar;
        private System.Windows.Forms.Button btnBloquear;
        private System.Windows.Forms.Button btnDesbloquear;
        private System.Windows.Forms.Button btnExtrairLogs;
        private System.Windows.Forms.Label lblOpcao;
        private System.Windows.Forms.ComboBox cmbOpcao;
        private System.Windows.Forms.Label lblNovoCod;
        private System.Windows.Forms.MaskedTextBox txtNovoCod;
        private System.Windows.Forms.Label lblConfNovoCod;
        private System.Windows.Forms.MaskedTextBox txtConfNovoCod;
        private System.Windows.Forms.Button btnTrocarCod;
        private System.Windows.Forms.Label lblTesteInfo;
        private System.Windows.Forms.Label lblIE;
        private System.Windows.Forms.TextBox txtIE;
        private System.Windows.Forms.Button btnTesteFim;
        private System.Windows.Forms.Label lblSessao;
        private System.Windows.Forms.TextBox txtSessao;
        private System.Windows.Forms.Button btnConsultarSessao;
        private System.Windows.Forms.OpenFileDialog dlgAbrirCertificado;
    }
}
