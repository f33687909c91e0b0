/*
 * WinForms helpers shared by the SAT screens: tooltips, dotted labels, SAT timestamp layout, code
 * page repair of text, message boxes, and CNPJ cleanup and check-digit validation. Valida_CNPJ
 * expects exactly the 14-character digit string that FormataCNPJ is meant to produce, and turns
 * any failure into a single "CNPJ inválido" exception.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace Ativação_SAT
{
    class Utils
    {
        public static void Mostrar_Funcionalidade(Control control, string descricao, int timeout)
        {
            // A new ToolTip is created on each call; the delays are in milliseconds.
            var toolTip1 = new ToolTip()
            {
                AutoPopDelay = timeout,
                InitialDelay = 200,
                ReshowDelay = 700,
                ShowAlways = true
            };

            toolTip1.SetToolTip(control, descricao);
        }

        public static String spaceWhiteEnd(String str)
        {
            // Pads with dots to 35 characters, then adds ": ". "N° DOC" (6 characters) gets 29
            // dots; text of 35 characters or more gets no dots.
            int qtdSpaceEnd = 35 - str.Length;
            for (int i = 0; i < qtdSpaceEnd; i++)
            {
                str = str + ".";
            }
            return str + ": ";
        }

        public static String formatDataHoraSAT(String datahora)
        {
            try
            {
                // Turns "AAAAMMDDhhmmss" into "AAAA/MM/DD  hh:mm:ss": each Insert position counts
                // the characters added before it. Input shorter than 13 characters makes an Insert
                // throw, and "" is returned.
                datahora = datahora.Insert(4, "/");
                datahora = datahora.Insert(7, "/");
                datahora = datahora.Insert(10, "  ");

                datahora = datahora.Insert(14, ":");
                datahora = datahora.Insert(17, ":");
            } catch
            {
                return "";
            }

            return datahora;
        }

        public static String formatDataSAT(String datahora)
        {
            // Same date part as formatDataHoraSAT but without a catch: input shorter than 6
            // characters throws ArgumentOutOfRangeException.
            datahora = datahora.Insert(4, "/");
            datahora = datahora.Insert(7, "/");
            return datahora;
        }

        //Método utilizado para converter uma String para UTF8 no C#
        //Com ele é possível converter acentos ç." Ex. ÇÃO
        public static String ConverterToUTF8(String dados)
        {

            // Encodes with the default code page and decodes as UTF-8, which turns UTF-8 bytes
            // that were read as single code page characters back into one character, for example
            // "Ã§" into "ç" under code page 1252.
            byte[] bytes = System.Text.Encoding.Default.GetBytes(dados);
            return Encoding.UTF8.GetString(bytes);
        }

        public static void Msg_Box_Erro(String msg)
        {
            // Identical to Msg_Box_Aviso except for the error icon.
            MessageBox.Show(msg, "Aviso do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static void Msg_Box_Aviso(String msg)
        {
            MessageBox.Show(msg, "Aviso do Sistema", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static void Valida_CNPJ(string cnpj)
        {
            int k = 0;
            int dig13;
            int dig14;

            int soma;
            int peso;

            int n_cnpj = 0;
            int inicio_cnpj = 0;
            int comp = 1;

            try
            {
                // Counts equal neighbours among the first 12 characters; 11 matches means all 12
                // are identical, such as "111111111111", which is rejected.
                for (k = 0; k < 11; k++)
                {
                    if (cnpj[inicio_cnpj] == cnpj[comp])
                    {
                        n_cnpj++;
                    }
                    inicio_cnpj++;
                    comp++;
                }

                if (n_cnpj == 11)
                {
                    throw new Exception();
                }

                soma = 0;
                peso = 2;

                // First check digit: characters 0 to 11 read right to left, with weights 2 to 9
                // repeating; subtracting 48 turns an ASCII digit into its value.
                for (k = 11; k >= 0; k--)
                {
                    int num = cnpj[k] - 48;
                    soma += (num * peso);

                    peso = peso + 1;
                    if (peso == 10)
                    {
                        peso = 2;
                    }
                }

                int resultado = soma % 11;

                // Remainder 0 or 1 gives '0' (code 48); otherwise 11 minus the remainder is kept
                // as a character code, so remainder 3 gives 8, stored as 56 ('8').
                if ((resultado == 0) || (resultado == 1))
                {
                    dig13 = 48;
                }
                else
                {
                    dig13 = ((11 - resultado) + 48);
                }

                soma = 0;
                peso = 2;

                // Second check digit: the same weighting over characters 0 to 12, including the
                // first check digit.
                for (k = 12; k >= 0; k--)
                {
                    int num = cnpj[k] - 48;
                    soma = soma + (num * peso);
                    peso = peso + 1;
                    if (peso == 10)
                    {
                        peso = 2;
                    }
                }

                resultado = soma % 11;

                if ((resultado == 0) || (resultado == 1))
                {
                    dig14 = 48;
                }
                else
                {
                    dig14 = ((11 - resultado) + 48);
                }

                // The computed character codes are compared with characters 12 and 13; extra
                // characters after position 13 are ignored.
                if ((dig13 == cnpj[12]) && (dig14 == cnpj[13]))
                {
                    return;
                }

                throw new Exception();
            }
            catch
            {
                throw new Exception("CNPJ inválido = " + cnpj);
            }
        }

        public static string FormataCNPJ(string cnpj)
        {
            // Strips commas, slashes and hyphens and turns spaces into '0'; dots are kept, so
            // "12.345/6789-01" becomes "12.345678901".
            cnpj = cnpj.Replace(",", "");
            cnpj = cnpj.Replace("/", "");
            cnpj = cnpj.Replace("-", "");
            cnpj = cnpj.Replace(" ", "0");
            return cnpj;
        }
    }
}
