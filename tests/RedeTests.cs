/*
 * Checks the network code without a device. Config_Rede turns a config into XML with its secrets
 * encrypted, and XMLRede reads back the last one saved. ConfigStruct validates its structures and
 * writes them as XML text, and UtilsRede serializes objects and cleans IP text. The first test
 * deletes configRede.xml in the working directory and then relies on encryptXML writing it again,
 * so it shares that file with every other caller of encryptXML. The assembly setting in
 * Dispositivo keeps these tests from running at the same time.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Ativação_SAT.SAT.Rede;
using Xunit;

namespace Ativação_SAT.Tests
{
    public class RedeTests
    {
        [Fact]
        public void ConfigRede_CriptografaAsSenhasEGuardaAUltimaConfiguracao()
        {
            // File.Delete does nothing when the file is absent, so this works on a clean directory
            // and makes getLastConfig meet no file.
            File.Delete("configRede.xml");
            // With no saved file, getLastConfig throws a plain Exception starting with this text
            // instead of returning null or a default config.
            Exception semArquivo = Assert.Throws<Exception>(() => new XMLRede().getLastConfig());
            Assert.StartsWith("O arquivo de configuração não existe", semArquivo.Message);

            // Every secret field holds text containing "senha" or "chave", so the loop below can
            // see that none of them reaches the XML as written.
            config cfg = new config
            {
                tipoInter = configTipoInter.WIFI, SSID = "Loja", seg = "WPA2-PERSONAL", codigo = "chaveWifi1",
                tipoLan = configTipoLan.DHCP, usuario = "admin", senha = "senhaLan1", proxy = configProxy.Item2,
                proxy_ip = "10.1.1.1", proxy_porta = "3128", proxy_user = "proxyuser", proxy_senha = "senhaProxy1"
            };
            XElement xml = XDocument.Parse(new Config_Rede().encryptXML(cfg)).Root;

            Assert.Equal("Loja", xml.Element("SSID").Value);
            // configProxy.Item2 is written as the element text 2, so the XML carries the number,
            // not the member name.
            Assert.Equal("2", xml.Element("proxy").Value);
            Assert.Equal("proxyuser", xml.Element("proxy_user").Value);
            // Each secret must come out non-empty and without the words it held; this shows the
            // value was changed, not which cipher did it.
            foreach (string senha in new[] { "codigo", "senha", "proxy_senha" })
            {
                Assert.NotEqual("", xml.Element(senha).Value);
                Assert.DoesNotContain("senha", xml.Element(senha).Value);
                Assert.DoesNotContain("chave", xml.Element(senha).Value);
            }
            // getLastConfig reads the file that encryptXML just left, and the plain fields come
            // back as set.
            config ultima = new XMLRede().getLastConfig();
            Assert.Equal(configTipoInter.WIFI, ultima.tipoInter);
            Assert.Equal("WPA2-PERSONAL", ultima.seg);
            Assert.Equal(configProxy.Item2, ultima.proxy);
            Assert.Equal("3128", ultima.proxy_porta);
            // Compared with cfg.codigo as it stands after encryptXML, not with the literal, so the
            // check holds whether or not the call rewrote that field in place.
            Assert.Equal(cfg.codigo, ultima.codigo);
        }

        [Fact]
        public void ConfigRede_SoCriptografaAChaveDoWifiEASenhaDoProxyQuandoUsadas()
        {
            // Ethernet with proxy Item0 means no Wi-Fi and no proxy, so the Wi-Fi key and proxy
            // password must stay on the object exactly as given, and a null LAN password stays
            // null without an error.
            config cfg = new config { tipoInter = configTipoInter.ETHE, codigo = "semWifi", proxy = configProxy.Item0, proxy_senha = "semProxy" };

            new Config_Rede().encryptXML(cfg);

            Assert.Equal("semWifi", cfg.codigo);
            Assert.Equal("semProxy", cfg.proxy_senha);
            Assert.Null(cfg.senha);
        }

        [Fact]
        public void ConfigStruct_RecusaCamposInvalidos()
        {
            // IPFIXO makes the fixed address fields subject to checks; 256 is outside 0..255, and
            // the exception message names Mascara and quotes the rejected value.
            ConfigStruct.IPConfig ip = new ConfigStruct.IPConfig { Tipo = (int)ConfigStruct.TipoIPConfi.IPFIXO, DNS1 = "", DNS2 = "" };
            ip.ipSat.IPsat = "192.168.0.10";
            ip.ipSat.Mascara = "255.255.256.0";
            ip.ipSat.Gateway = "192.168.0.1";
            Assert.Equal("Parametro Mascara Invalido (\"255.255.256.0\").",
                Assert.Throws<ConfigStruct.Validador.FalhaDeValidacao>(() => ip.XmlToString()).Message);

            // An enabled Wi-Fi with an empty network name is refused.
            ConfigStruct.WiFi wifi = new ConfigStruct.WiFi { habilitado = 1, DNS1 = "", DNS2 = "" };
            wifi.wifi.nomeDaRede = "";
            Assert.Throws<ConfigStruct.Validador.FalhaDeValidacao>(() => wifi.XmlToString());

            // This phone text fails validation, and the message names the Telefone field.
            ConfigStruct.GPRSConfig gprs = new ConfigStruct.GPRSConfig { habilitado = 1, telefone = "1199-8877" };
            Assert.Contains("Telefone", Assert.Throws<ConfigStruct.Validador.FalhaDeValidacao>(() => gprs.XmlToString()).Message);
        }

        [Fact]
        public void ConfigStruct_ProxyConfiguradoLevaUsuarioESenha_EDesabilitadaSoSeparador()
        {
            ConfigStruct.IPConfig ip = new ConfigStruct.IPConfig { DNS1 = "", DNS2 = "" };
            // With proxy type 2, proxy_ip and proxy_porta must appear exactly once, and the user
            // and password are written as given.
            ip.proxy.Tipo = 2;
            ip.proxy.ip = "10.0.0.1";
            ip.proxy.porta = "3128";
            ip.proxy.Usuario = "usuarioProxy";
            ip.proxy.Senha = "senhaProxy";

            XElement cfg = ip.ToXml().Root;

            Assert.Single(cfg.Elements("proxy_ip"));
            Assert.Single(cfg.Elements("proxy_porta"));
            Assert.Equal("usuarioProxy", cfg.Element("proxy_user").Value);
            Assert.Equal("senhaProxy", cfg.Element("proxy_senha").Value);
            // Once habilitado is 0, XmlToString gives only the separator, whatever else is set.
            ip.habilitado = 0;
            Assert.Equal("|", ip.XmlToString());
        }

        [Fact]
        public void UtilsRede_SerializaERestauraAsConfiguracoes()
        {
            // A fixed-IP config with a type 1 proxy and a Wi-Fi structure go through
            // SerializeObject and DeserializeObject. Equal XmlToString output before and after
            // shows that every field reaching the XML survived the round trip.
            ConfigStruct.IPConfig ip = new ConfigStruct.IPConfig { Tipo = 1, Usuario = "u", Senha = "s", DNS1 = "8.8.8.8", DNS2 = "" };
            ip.ipSat.IPsat = "192.168.0.10";
            ip.ipSat.Mascara = "255.255.255.0";
            ip.ipSat.Gateway = "192.168.0.1";
            ip.proxy.Tipo = 1;
            ip.proxy.ip = "10.0.0.1";
            ip.proxy.porta = "3128";
            ConfigStruct.WiFi wifi = new ConfigStruct.WiFi { habilitado = 1, Prioridade = 2, DNS1 = "", DNS2 = "" };
            wifi.wifi.Tipo = 3;
            wifi.wifi.nomeDaRede = "Loja";
            wifi.wifi.Senha = "senhaWifi";

            ConfigStruct.IPConfig ipLido = (ConfigStruct.IPConfig)UtilsRede.DeserializeObject(UtilsRede.SerializeObject(ip));
            ConfigStruct.WiFi wifiLido = (ConfigStruct.WiFi)UtilsRede.DeserializeObject(UtilsRede.SerializeObject(wifi));

            Assert.Equal(ip.XmlToString(), ipLido.XmlToString());
            // XmlToString ends with the | separator, which must be trimmed before the text parses
            // as XML; a fixed IP appears as lanIP, lanMask, lanGW and lanDNS1.
            byte[] xml = Encoding.UTF8.GetBytes(ipLido.XmlToString().TrimEnd('|'));
            XElement cfg = XDocument.Load(XmlReader.Create(new MemoryStream(xml))).Root;
            Assert.Equal("192.168.0.10", cfg.Element("lanIP").Value);
            Assert.Equal("255.255.255.0", cfg.Element("lanMask").Value);
            Assert.Equal("192.168.0.1", cfg.Element("lanGW").Value);
            Assert.Equal("8.8.8.8", cfg.Element("lanDNS1").Value);
            Assert.Equal("192.168.0.10", ipLido.ipSat.IPsat);
            Assert.Equal("3128", ipLido.proxy.porta);
            Assert.Equal(wifi.XmlToString(), wifiLido.XmlToString());
            Assert.Equal(2, wifiLido.Prioridade);
            Assert.Equal("WIFI", wifiLido.TipoInter);
        }

        [Fact]
        public void UtilsRede_RecusaTipoDeForaDoPrograma()
        {
            // System.Version serializes, but DeserializeObject refuses it. The message is matched
            // in ToString, which also covers inner exceptions, hence ThrowsAny.
            string serializado = UtilsRede.SerializeObject(new Version(1, 2));

            Exception erro = Assert.ThrowsAny<Exception>(() => UtilsRede.DeserializeObject(serializado));

            Assert.Contains("Tipo não permitido: System.Version", erro.ToString());
        }

        [Fact]
        public void UtilsRede_ValidaELimpaEnderecos()
        {
            Assert.Equal("192.168.0.1", UtilsRede.ValidarIP(UtilsRede.formatIp(" 192,168,000,1 ")));
            Assert.Equal("10.1.1.10", UtilsRede.ValidarIP(UtilsRede.formatIp("10.001.001.010")));
            // ValidarIP returns a valid address unchanged and throws when an octet is above 255.
            Assert.Equal("IP inválido= 192.168.0.256", Assert.Throws<Exception>(() => UtilsRede.ValidarIP("192.168.0.256")).Message);
            // maskIp drops leading zeros and cuts a group that would pass 255 to its first two
            // digits (300 to 30, 256 to 25). It keeps a trailing dot on a partial entry and drops
            // a fifth group; with true it treats a mask the same way.
            Assert.Equal("192.168.1.30", UtilsRede.maskIp("192.168.001.300"));
            Assert.Equal("192.168.15.20", UtilsRede.maskIp("192.168.015.020"));
            Assert.Equal("10.0.0.", UtilsRede.maskIp("10.0.0."));
            Assert.Equal("25.168.1.2", UtilsRede.maskIp("256.168.1.2.5"));
            Assert.Equal("255.255.255.0", UtilsRede.maskIp("255.255.255.0", true));
            Assert.Equal("255.255.25.0", UtilsRede.maskIp("255.255.256.0", true));
        }
    }
}
