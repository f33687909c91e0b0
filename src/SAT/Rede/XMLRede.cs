using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Ativação_SAT.SAT.Rede
{
    class XMLRede
    {
        public string GerarXMLRede(config cfg)
        {
            try
            {
                SerializerClassXML sxml = new SerializerClassXML();

                sxml.SerializeToXmlFile<config>(cfg, "configRede.xml");
                return FileIO.LerArqTxt("configRede.xml");
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }


        public config getLastConfig()
        {
            config cfg = new config();
            SerializerClassXML xml = new SerializerClassXML();

            try
            {
                if (!File.Exists("configRede.xml"))
                {
                    throw new Exception("O arquivo de configuração não existe, o arquivo foi excluído ou você ainda não fez nenhuma configuração." +
                        "\nEssa função só irá funcionar depois da primeira configuração.");
                }
                cfg = xml.DesserializeXML<config>(cfg, "configRede.xml");

                return cfg;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}

namespace Ativação_SAT
{
    //*********************************************parte de classes para XML

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class config
    {
        private configTipoInter tipoInterField;
        private string SSIDField;
        private string segField;
        private string codigoField;
        private configTipoLan tipoLanField;
        private string lanIPField;
        private string lanMaskField;
        private string lanGWField;
        private string lanDNS1Field;
        private string lanDNS2Field;
        private string usuarioField;
        private string senhaField;
        private configProxy proxyField;
        private string proxy_ipField;
        private string proxy_portaField;
        private string proxy_userField;
        private string proxy_senhaField;

        /// <remarks/>
        public configTipoInter tipoInter
        {
            get { return this.tipoInterField; }
            set { this.tipoInterField = value; }
        }

        /// <remarks/>
        public string SSID
        {
            get { return this.SSIDField; }
            set { this.SSIDField = value; }
        }

        /// <remarks/>
        public string seg
        {
            get { return this.segField; }
            set { this.segField = value; }
        }

        /// <remarks/>
        public string codigo
        {
            get { return this.codigoField; }
            set { this.codigoField = value; }
        }

        /// <remarks/>
        public configTipoLan tipoLan
        {
            get { return this.tipoLanField; }
            set { this.tipoLanField = value; }
        }

        /// <remarks/>
        public string lanIP
        {
            get { return this.lanIPField; }
            set { this.lanIPField = value; }
        }

        /// <remarks/>
        public string lanMask
        {
            get { return this.lanMaskField; }
            set { this.lanMaskField = value; }
        }

        /// <remarks/>
        public string lanGW
        {
            get { return this.lanGWField; }
            set { this.lanGWField = value; }
        }

        /// <remarks/>
        public string lanDNS1
        {
            get { return this.lanDNS1Field; }
            set { this.lanDNS1Field = value; }
        }

        /// <remarks/>
        public string lanDNS2
        {
            get { return this.lanDNS2Field; }
            set { this.lanDNS2Field = value; }
        }

        /// <remarks/>
        public string usuario
        {
            get { return this.usuarioField; }
            set { this.usuarioField = value; }
        }

        /// <remarks/>
        public string senha
        {
            get { return this.senhaField; }
            set { this.senhaField = value; }
        }

        /// <remarks/>
        public configProxy proxy
        {
            get { return this.proxyField; }
            set { this.proxyField = value; }
        }

        /// <remarks/>
        public string proxy_ip
        {
            get { return this.proxy_ipField; }
            set { this.proxy_ipField = value; }
        }

        /// <remarks/>
        public string proxy_porta
        {
            get { return this.proxy_portaField; }
            set { this.proxy_portaField = value; }
        }

        /// <remarks/>
        public string proxy_user
        {
            get { return this.proxy_userField; }
            set { this.proxy_userField = value; }
        }

        /// <remarks/>
        public string proxy_senha
        {
            get { return this.proxy_senhaField; }
            set { this.proxy_senhaField = value; }
        }
    }


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum configTipoInter
    {
        /// <remarks/>
        ETHE,

        /// <remarks/>
        WIFI,
    }


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum configTipoLan
    {
        /// <remarks/>
        DHCP,

        /// <remarks/>
        IPFIX,
    }


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum configProxy
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

}
