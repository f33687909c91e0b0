/*
 * Holds the network settings for the SAT's Ethernet, Wi-Fi and GPRS interfaces, stores them
 * through ISerializable and renders them as the XML text sent to the device. Config is the base,
 * and its ToXml starts a config document holding tipoInter. Each subclass override calls
 * base.ToXml first, then validates its own fields and appends elements, so elements come out in
 * base-to-derived order. XmlToString adds an XML declaration and a trailing '|', or returns only
 * '|' when the interface is disabled. Bad input throws Validador.FalhaDeValidacao, so callers of
 * ToXml or XmlToString must be ready to catch it.
 */
using System.Linq;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;


namespace Ativação_SAT.SAT.Rede
{
    public class ConfigStruct
    {
        /// <summary>
        /// DHCP is 0 and IPFIXO is 1; IPConfig.ToXml compares Config.Tipo against these ordinals.
        /// </summary>
        public enum TipoIPConfi { DHCP, IPFIXO }; //Tipo = TipoLan

        /// <summary>
        /// Ordinals 0, 1 and 2 line up with the proxy.Tipo values that IPConfig.ToXml branches on.
        /// </summary>
        public enum TipoProx { Nenhum, Transparente, Configurado };

        public static class Validador
        {
            public static Regex IP = new Regex("^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$");
            /// <summary>
            /// Same IPv4 pattern plus an empty alternative, so the empty string also matches;
            /// IPConfig uses it for the optional DNS fields.
            /// </summary>
            public static Regex IPorNULL = new Regex("^((([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])|)$");
            /// <summary>
            /// Only eight or nine digits, such as 912345678; spaces, dashes or a plus sign make it
            /// fail.
            /// </summary>
            public static Regex Tel = new Regex("^[0-9]{8,9}$");
            /// <summary>
            /// Accepts 0-65535; the first branch also matches up to four digits with leading zeros.
            /// </summary>
            public static Regex Porta = new Regex("^([0-9]{1,4}|[0-5][0-9]{4}|6[0-4][0-9]{3}|65[0-4][0-9]{2}|655[0-2][0-9]{1}|6553[0-5])$");
            /// <summary>
            /// Any eight or more characters, excluding newlines, which '.' does not match.
            /// </summary>
            public static Regex WiFiSenha = new Regex("^.{8,}$");
            /// <summary>
            /// Thrown directly by WiFi.ToXml and through ValidarString by GPRSConfig and IPConfig,
            /// with a message that names the field.
            /// </summary>
            [System.Serializable]
            public class FalhaDeValidacao : System.Exception
            {
                public FalhaDeValidacao() { }
                public FalhaDeValidacao(string message) : base(message) { }
                public FalhaDeValidacao(string message, System.Exception inner) : base(message, inner) { }
                protected FalhaDeValidacao(
                    System.Runtime.Serialization.SerializationInfo info,
                    System.Runtime.Serialization.StreamingContext context) { }
            }

            /// <summary>
            /// Throws unless the whole string matches rgx. For example, "10.0.0" checked against
            /// Validador.IP for field "Gateway" gives the message Parametro Gateway Invalido
            /// ("10.0.0").
            /// </summary>
            public static void ValidarString(string str, Regex rgx, string NomeDoCampo)
            {
                // A null str is checked as the empty string.
                if (!rgx.IsMatch(str ?? ""))
                {
                    throw new FalhaDeValidacao("Parametro " + NomeDoCampo + " Invalido (\"" + str + "\").");
                }
            }
        }

        /// <summary>
        /// Base for every interface type. Its ISerializable members store only habilitado and
        /// Prioridade, so each subclass constructor sets TipoInter again, and Tipo is stored only
        /// by IPConfig.
        /// </summary>
        [System.Serializable]
        public class Config : ISerializable
        {
            /// <summary>
            /// XmlToString emits XML only when this is exactly 1; any other value counts as
            /// disabled.
            /// </summary>
            public int habilitado = 1;
            public int Prioridade = 0;
            /// <summary>
            /// In IPConfig and WiFi this holds a TipoIPConfi ordinal; GPRSConfig neither stores nor
            /// reads it.
            /// </summary>
            public int Tipo;
            public string TipoInter = "";
            
            public Config()
            {
            }

            /// <summary>
            /// Reads the same keys GetObjectData writes, so renaming a key on one side stops stored
            /// data from loading.
            /// </summary>
            public Config(SerializationInfo info, StreamingContext ctxt)
            {
                habilitado = (int)info.GetValue("Habilitado", typeof(int));
                Prioridade = (int)info.GetValue("Prioridade", typeof(int));
            }

            public virtual void GetObjectData(SerializationInfo info, StreamingContext ctxt)
            {
                info.AddValue("Habilitado", habilitado);
                info.AddValue("Prioridade", Prioridade);
            }

            /// <summary>
            /// Overrides look up the root with Element("config") to append to it, so this root name
            /// must not change.
            /// </summary>
            public virtual XDocument ToXml()
            {
                return new XDocument(
                    new XElement("config",
                        new XElement("tipoInter", TipoInter)
                        )
                    );
            }

            public string XmlToString()
            {
                if (habilitado == 1)
                {
                    XDocument xml = ToXml();
                    // Drops every element whose text is empty, such as an unset DNS2 or a null
                    // Usuario written as an empty tag, so no empty tags reach the device. Numeric
                    // elements like proxy 0 carry text and stay.
                    xml.Descendants().Where(e => string.IsNullOrEmpty(e.Value)).Remove();
                    // Both branches end in '|', so a disabled interface still yields one
                    // '|'-terminated field.
                    return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + xml.ToString() + "|";
                }
                else {
                    return "|";
                }
            }
        }

        /// <summary>
        /// Inherits from IPConfig, so its XML carries all the addressing, DNS and proxy elements
        /// first, followed by SSID, codigo and seg.
        /// </summary>
        [System.Serializable]
        public class WiFi : IPConfig
        {
            /// <summary>
            /// The IPConfig constructor runs first and sets ETHE; this body overrides it with WIFI
            /// and starts the interface disabled.
            /// </summary>
            public WiFi()
            {
                TipoInter = "WIFI";
                habilitado = 0;
            }

            /// <summary>
            /// The base constructors restore habilitado, Prioridade and every IPConfig key before
            /// the Wi-Fi keys are read. TipoInter is reset because the base sets ETHE.
            /// </summary>
            public WiFi(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt)
            {
                wifi.Tipo = (int)info.GetValue("WiFi_Tipo", typeof(int));
                wifi.nomeDaRede = (string)info.GetValue("WiFi_NomeDaRede", typeof(string));
                wifi.Senha = (string)info.GetValue("WiFi_Senha", typeof(string));
                TipoInter = "WIFI";
            }

            public WiFiConfig wifi = new WiFiConfig();

            public class WiFiConfig
            {
                /// <summary>
                /// Index into the TipoWifi table in ToXml: 0 NENHUMA, 1 and 2 WPA-PERSONAL, 3
                /// WPA2-PERSONAL.
                /// </summary>
                public int Tipo;
                public string nomeDaRede;
                public string Senha;
            }

            public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
            {
                base.GetObjectData(info, ctxt);
                info.AddValue("WiFi_Tipo", wifi.Tipo);
                info.AddValue("WiFi_NomeDaRede", wifi.nomeDaRede);
                info.AddValue("WiFi_Senha", wifi.Senha);
            }

            public override XDocument ToXml()
            {
                var xdoc = base.ToXml();
                string[] TipoWifi = new string[] { "NENHUMA", "WPA-PERSONAL", "WPA-PERSONAL", "WPA2-PERSONAL" };
                // These checks run after base.ToXml, so an IP or proxy error is reported before a
                // blank SSID.
                if (wifi.nomeDaRede.Length == 0)
                {
                    throw new Validador.FalhaDeValidacao("Nome da rede Wifi não pode estar em branco");
                }
                // A password is needed only when Tipo is above 0. Tipo 3 with a seven-character
                // Senha throws, while Tipo 0 accepts a null or empty one; its empty codigo tag is
                // then pruned by XmlToString.
                if (wifi.Tipo > 0 && wifi.Senha.Length < 8)
                {
                    throw new Validador.FalhaDeValidacao("Senha do Wifi deve ser maior que 8 caracteres.");
                }
                // seg comes from indexing TipoWifi with wifi.Tipo, so Tipo must be 0 to 3.
                xdoc.Element("config").Add(
                    new XElement("SSID", wifi.nomeDaRede),
                    new XElement("codigo", wifi.Senha),
                    new XElement("seg", TipoWifi[wifi.Tipo])
                    );
                return xdoc;
            }
        }
        
        /// <summary>
        /// GPRS settings. The XML always declares DHCP with proxy 0, and only the phone number is
        /// validated.
        /// </summary>
        [System.Serializable]
        public class GPRSConfig : Config
        {
            /// <summary>
            /// Starts disabled with empty strings, so ToXml on a fresh instance fails the Tel check
            /// until telefone is set.
            /// </summary>
            public GPRSConfig()
            {
                telefone = "";
                Usuario = "";
                Senha = "";
                APN = ""; 
                TipoInter = "GPR1";
                habilitado = 0;
            }
            /// <summary>
            /// TipoInter is not among the stored keys, so it is set again after the base
            /// constructor.
            /// </summary>
            public GPRSConfig(SerializationInfo info, StreamingContext ctxt) : base(info,ctxt)
            {
                telefone = (string)info.GetValue("Telefone", typeof(string));
                Usuario = (string)info.GetValue("Usuario", typeof(string));
                Senha = (string)info.GetValue("Senha", typeof(string));
                APN = (string)info.GetValue("APN", typeof(string));
                TipoInter = "GPR1";
            }

            public string telefone;
            public string Usuario;
            public string Senha;
            public string APN;

            public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
            {
                base.GetObjectData(info, ctxt);
                info.AddValue("Telefone", telefone);
                info.AddValue("Usuario", Usuario);
                info.AddValue("Senha", Senha);
                info.AddValue("APN", APN);
            }

            public override XDocument ToXml()
            {
                // Validation runs before any XML is built, so a bad phone number throws with no
                // document created.
                Validador.ValidarString(telefone, Validador.Tel, "Telefone");

                var xdoc = base.ToXml();

                // XElement renders the enum value by its name, so tipoLan is written as DHCP.
                xdoc.Element("config").Add(
                    new XElement("tipoLan", TipoIPConfi.DHCP),
                    new XElement("phone", telefone),
                    new XElement("APN", APN),
                    new XElement("usuario", Usuario),
                    new XElement("senha", Senha),
                    new XElement("proxy", 0)
                    );

                return xdoc;
            }
        }

        /// <summary>
        /// Ethernet settings: address mode, fixed addresses, DNS, credentials and proxy. WiFi
        /// extends this class.
        /// </summary>
        [System.Serializable]
        public class IPConfig : Config
        {
            public IPConfig()
            {
                TipoInter = "ETHE";
            }

            /// <summary>
            /// ipSat and proxy already exist here because field initializers run before the
            /// constructor body.
            /// </summary>
            public IPConfig(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt)
            {

                Tipo = (int)info.GetValue("TipoDeRede", typeof(int));
                Usuario = (string)info.GetValue("Usuario", typeof(string));
                Senha = (string)info.GetValue("Senha", typeof(string));
                DNS1 = (string)info.GetValue("DNS1", typeof(string));
                DNS2 = (string)info.GetValue("DNS2", typeof(string));
                proxy.Tipo = (int)info.GetValue("Proxy_Tipo", typeof(int));
                proxy.ip = (string)info.GetValue("Proxy_IP", typeof(string));
                proxy.porta = (string)info.GetValue("Proxy_Porta", typeof(string));
                proxy.Usuario = (string)info.GetValue("Proxy_Usuario", typeof(string));
                proxy.Senha = (string)info.GetValue("Proxy_Senha", typeof(string));
                ipSat.IPsat = (string)info.GetValue("IPFIX_IP", typeof(string));
                ipSat.Mascara = (string)info.GetValue("IPFIX_Mascara", typeof(string));
                ipSat.Gateway = (string)info.GetValue("IPFIX_Gateway", typeof(string));

                TipoInter = "ETHE";
            }

            public string Usuario;
            public string Senha;
            public string DNS1;
            public string DNS2;
            public IPSAT ipSat = new IPSAT();
            public Proxy proxy = new Proxy();

            public class IPSAT
            {
                public string IPsat;
                public string Mascara;
                public string Gateway;
            }

            public class Proxy
            {
                public int Tipo;
                public string ip;
                /// <summary>
                /// Kept as text and checked against Validador.Porta only when proxy.Tipo is above
                /// 0.
                /// </summary>
                public string porta;
                public string Usuario;
                public string Senha;
            }

            public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
            {
                base.GetObjectData(info, ctxt);
                info.AddValue("TipoDeRede", Tipo);
                info.AddValue("Usuario", Usuario);
                info.AddValue("Senha", Senha);
                info.AddValue("DNS1", DNS1);
                info.AddValue("DNS2", DNS2);
                info.AddValue("Proxy_Tipo", proxy.Tipo);
                info.AddValue("Proxy_IP", proxy.ip);
                info.AddValue("Proxy_Porta", proxy.porta);
                info.AddValue("Proxy_Usuario", proxy.Usuario);
                info.AddValue("Proxy_Senha", proxy.Senha);
                info.AddValue("IPFIX_IP", ipSat.IPsat);
                info.AddValue("IPFIX_Mascara", ipSat.Mascara);
                info.AddValue("IPFIX_Gateway", ipSat.Gateway);
            }

            public override XDocument ToXml()
            {
                var xdoc = base.ToXml();
                xdoc.Element("config").Add(
                    new XElement("tipoLan", (Tipo == (int)TipoIPConfi.DHCP ? "DHCP" : "IPFIX"))
                    );
                if (Tipo == (int)(TipoIPConfi.IPFIXO))
                {//Se o Tipo de conexão for diferente de DHCP
                    Validador.ValidarString(ipSat.IPsat, Validador.IP, "IP SAT");
                    Validador.ValidarString(ipSat.Mascara, Validador.IP, "Mascara");
                    Validador.ValidarString(ipSat.Gateway, Validador.IP, "Gateway");
                    xdoc.Element("config").Add(
                    new XElement("lanIP", ipSat.IPsat),
                    new XElement("lanMask", ipSat.Mascara),
                    new XElement("lanGW", ipSat.Gateway)
                    );
                }
                // DNS entries may be empty or null.
                Validador.ValidarString(DNS1, Validador.IPorNULL, "DNS1");
                Validador.ValidarString(DNS2, Validador.IPorNULL, "DNS2");

                xdoc.Element("config").Add(
                    new XElement("lanDNS1", DNS1),
                    new XElement("lanDNS2", DNS2),
                    new XElement("lamUsuario", Usuario),
                    new XElement("lamSenha", Senha)
                    );
                // proxy is always written, even as 0, and its non-empty text keeps it through
                // XmlToString's pruning.
                xdoc.Element("config").Add(
                    new XElement("proxy", proxy.Tipo)
                    );
                if (proxy.Tipo > 0)
                {
                    Validador.ValidarString(proxy.ip, Validador.IP, "IP Proxy");
                    Validador.ValidarString(proxy.porta, Validador.Porta, "IP Porta");

                    xdoc.Element("config").Add(
                        new XElement("proxy_ip", proxy.ip),
                        new XElement("proxy_porta", proxy.porta)
                        );
                    // Type 2 also adds the proxy's user and password.
                    if (proxy.Tipo == 2)
                    {
                        xdoc.Element("config").Add(
                            new XElement("proxy_user", proxy.Usuario),
                            new XElement("proxy_senha", proxy.Senha)
                            );
                    }
                }

                return xdoc;
            }
        }
    }
}
