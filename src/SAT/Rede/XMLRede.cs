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

                config config = new config();

                config = cfg;

                sxml.SerializeToXmlFile<config>(config, "configRede.xml");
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
                cfg = (config)xml.DesserializeXML<config>(cfg, "configRede.xml");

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
