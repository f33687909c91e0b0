/*
 * Sends network settings to the SAT and builds the configuration XML from a config object.
 * encryptXML overwrites the Wi-Fi code, the proxy password and senha in the caller's object with
 * Encrypt.Criptografar output. It then calls getXMLConfig, which serializes through XMLRede and
 * rethrows any error as a plain Exception with the same message.
 */
using System;

namespace Ativação_SAT.SAT.Rede
{
    class Config_Rede
    {
        public string ConfigurarInterfaceDeRede(string codAt, string dadosConfig)
        {
            return Funcoes_SAT.Instance.ConfigurarInterfaceDeRede(SAT_Utils.GerarSessao(), codAt, dadosConfig);
        }

        public string encryptXML(config cfg)
        {
            if (cfg.tipoInter == configTipoInter.WIFI)
            {
                cfg.codigo = Encrypt.Criptografar(cfg.codigo);
            }
            // Any proxy mode other than Item0 counts as having a proxy password.
            if (cfg.proxy != configProxy.Item0)
            {
                cfg.proxy_senha = Encrypt.Criptografar(cfg.proxy_senha);
            }
            // senha is encrypted whenever it is set, whatever the interface type.
            if (cfg.senha != null)
            {
                cfg.senha = Encrypt.Criptografar(cfg.senha);
            }
            return getXMLConfig(cfg);
        }

        public string getXMLConfig(config cfg)
        {
            XMLRede xml = new XMLRede();
            try
            {
                return xml.GerarXMLRede(cfg);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
