/*
 * Helpers for IPv4 text and for storing objects as Base64 text. ValidarIP trims its input,
 * requires the strict dotted pattern and normalizes the address through IPAddress, throwing if the
 * pattern fails. formatIp and maskIp tidy partly typed addresses. SerializeObject and
 * DeserializeObject pair BinaryFormatter with Base64, and deserialization resolves type names only
 * within this assembly through TiposPermitidosBinder.
 */
using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;

namespace Ativação_SAT.SAT.Rede
{
    public class UtilsRede
    {
        private static readonly Regex validIpV4AddressRegex = new Regex(@"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$", RegexOptions.IgnoreCase);
        
        public static string ValidarIP(string ip)
        {
            ip = ip.Trim();
            try
            {
                if (validIpV4AddressRegex.IsMatch(ip))
                {
                    string retorno;
                    System.Net.IPAddress x;
                    if (!System.Net.IPAddress.TryParse(ip, out x))
                    {
                        retorno = ip;
                    }
                    else { retorno = x.ToString(); }
                    return retorno;
                }
                else { throw new Exception("IP inválido= " + ip); }
            }
            catch (Exception e)
            {
                // Every failure, including the invalid-IP case above, leaves as a plain Exception
                // carrying only the message.
                throw new Exception(e.Message);
            }
        }
        
        public static string formatIp(string ip)
        {
            return Regex.Replace(Regex.Replace(ip.Replace("_", "").Replace(" ", "").Replace(",", "."), @"[.][0]{0,2}([1-9][0-9]?)(?=[.]|$)", ".$1"), @"[.]([0]{1,3}(?=[.]|$)|(?=[.]))", ".0");
        }
        
        public static string maskIp(string ip, bool mask = false)
        {
            string str = ip.Replace(" ", "");
            str = Regex.Replace(str, @"[^0-9.]", "");
            str = Regex.Replace(str, @"[.]{2}", ".");
            str = Regex.Replace(str, @"^[.]", "");
            str = Regex.Replace(str, @"[.]([2][6-9])[0-9]*", ".$1");
            str = Regex.Replace(str, @"^([2][6-9])[0-9]*", "$1");
            str = Regex.Replace(str, @"[.]([3-9][0-9])[0-9]*", ".$1");
            str = Regex.Replace(str, @"^([3-9][0-9])[0-9]*", "$1");
            str = Regex.Replace(str, @"^([0-9]{1,3}[.][0-9]{1,3}[.][0-9]{1,3}[.][0-9]{1,3})[.][0-9]*", "$1");
            if (mask)
            {
                str = Regex.Replace(str, @"^([2][5])[6-9]", "$1");
                str = Regex.Replace(str, @"[.]([2][5])[6-9]", ".$1");
            }
            else
            {
                str = Regex.Replace(str, @"^([2][5])[5-9]", "$1");
                str = Regex.Replace(str, @"[.]([2][5])[5-9]", ".$1");
            }
            str = Regex.Replace(str, @"[.]([0-2][0-9][0-9])[0-9]*", ".$1");
            str = Regex.Replace(str, @"^([0-2][0-9][0-9])[0-9]*", "$1");
            str = Regex.Replace(str, @"[.][0]{0,2}([1-9][0-9]?)(?=[.]|$)", ".$1");
            str = Regex.Replace(str, @"[.]([0]{1,3}(?=[.]|$)|(?=[.]))", ".0");
            return str;
        }

        /// <summary>
        /// Returns null rather than throwing when the runtime type lacks [Serializable]. The Config
        /// classes still serialize because their GetObjectData writes the fields of nested objects
        /// one by one.
        /// </summary>
        public static string SerializeObject(object o)
        {
            if (!o.GetType().IsSerializable)
            {
                return null;
            }

            using (MemoryStream ms = new MemoryStream())
            {
                (new BinaryFormatter()).Serialize(ms, o);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static object DeserializeObject(string str)
        {
            // str must be Base64 text like SerializeObject's output; otherwise
            // Convert.FromBase64String throws FormatException.
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(str))) 
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new TiposPermitidosBinder();
                return formatter.Deserialize(ms);
            }
        }

        private sealed class TiposPermitidosBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The name is looked up only in this assembly and assemblyName is ignored, so a
                // type not found here throws instead of being loaded.
                Type tipo = typeof(UtilsRede).Assembly.GetType(typeName);
                if (tipo == null)
                {
                    throw new SerializationException("Tipo não permitido: " + typeName);
                }
                return tipo;
            }
        }
    }
}
