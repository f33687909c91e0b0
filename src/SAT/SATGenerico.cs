/*
 * Drives a SAT device through a native DLL chosen at run time. LoadLibrary loads the DLL, and the
 * handle SAT is shared by every command method. Each call looks up its export by name with
 * GetProcAddress, wraps the address in a StdCall delegate from the nested SATDLLConector, invokes
 * it and copies the returned native pointer into a managed ANSI string. When an export is absent,
 * the string commands return FuncDontExistMSG instead of throwing, and the two sweda methods
 * return silently. The handle is released when another DLL is loaded or when the finalizer runs.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Ativação_SAT.SAT
{
    class SATGenerico : TipoSAT
    {
        /// <summary>
        /// Windows loader imports. LoadLibrary raises the module's reference count and FreeLibrary
        /// lowers it, so every successful load must be matched by one free to let the DLL unload.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)] String lpLibFileName);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)] String lpProcName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Kept for TipoInterface and for the load error message; it is updated before the load is
        /// attempted, so it holds the requested name even when loading fails.
        /// </summary>
        private string DLLname = "";
        /// <summary>
        /// Module handle shared by all command methods; IntPtr.Zero means nothing is loaded.
        /// </summary>
        IntPtr SAT = IntPtr.Zero;

        /// <summary>
        /// Returned in place of a device reply when the DLL lacks the requested export; it contains
        /// no '|' separators, unlike the replies read by SAT_Utils.
        /// </summary>
        string FuncDontExistMSG = "Função Não suportada pela DLL.";

        /// <summary>
        /// Loading happens in the constructor, so a bad name surfaces as DllNotFoundException here.
        /// The finalizer still runs on that object, but it finds IntPtr.Zero and frees nothing.
        /// </summary>
        public SATGenerico(string DLLname)
        {
            LoadSATDLL(DLLname);
        }

        ~SATGenerico()
        {
            // Releases the handle when the object is collected; apart from LoadSATDLL, this is the
            // only place it is freed.
            if (SAT != IntPtr.Zero) FreeLibrary(SAT);
        }

        /// <summary>
        /// Can be called again to switch DLLs. The old handle is freed first so its reference count
        /// does not stay raised. If the new load fails, SAT stays IntPtr.Zero and the exception is
        /// thrown.
        /// </summary>
        public void LoadSATDLL(string DLLname)
        {
            this.DLLname = DLLname;
            if (SAT != IntPtr.Zero)
            {
                FreeLibrary(SAT);
            }
            SAT = LoadLibrary(this.DLLname);
            if (SAT == IntPtr.Zero)
                throw new System.DllNotFoundException("Não foi possivel carregar a " + this.DLLname);
        }

        /*************************************************************
         * <summary>
         * 	Metodo que converte o endereço das funções obtido pelo 
         *  GetProcAddress em delegates.
         * </summary>
         * <param name="pAddressOfFunctionToCall"> Ponteiro da função obtido
         * pelo GetProcAddress.
         * </param>
         ************************************************************/
        public T HelperGetDelegateForFunctionPointer<T>(IntPtr pAddressOfFunctionToCall) where T : class
        {
            // T must be a SATDLLConector delegate whose parameters, return type and StdCall
            // convention match the export. The marshaler cannot check this against native code, so
            // a mismatch only shows up when the call runs.
            return Marshal.GetDelegateForFunctionPointer(pAddressOfFunctionToCall, typeof(T)) as T;
        }

        /// <summary>
        /// Optional vendor hook: when the export is missing this does nothing at all, so callers
        /// get no signal that the interface was not switched.
        /// </summary>
        public void swedaHabilitarInterfaceUSBEthernet()
        {
            IntPtr functionAddr = GetProcAddress(SAT, "swedaHabilitarInterfaceUSBEthernet");

            if (functionAddr == System.IntPtr.Zero)
                return;

            SATGenerico.SATDLLConector.swedaHabilitarInterfaceUSBEthernet func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.swedaHabilitarInterfaceUSBEthernet>(functionAddr);
            func();
        }

        /// <summary>
        /// Same lookup-then-call pattern as the Ethernet variant, with the same silent return when
        /// the export is absent.
        /// </summary>
        public void swedaHabilitarInterfaceUSBSerial() {
            IntPtr functionAddr = GetProcAddress(SAT, "swedaHabilitarInterfaceUSBSerial");

            if (functionAddr == System.IntPtr.Zero)
                return;

            SATGenerico.SATDLLConector.swedaHabilitarInterfaceUSBSerial func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.swedaHabilitarInterfaceUSBSerial>(functionAddr);
            func();
        }

        /// <summary>
        /// Label built from the loaded name; for DLLname "SAT.dll" it returns "Conexão SAT.dll".
        /// </summary>
        public override string TipoInterface()
        {
            return "Conexão " + DLLname;
        }

        /// <summary>
        /// The export is resolved again on every call rather than cached, so a DLL swapped in by
        /// LoadSATDLL takes effect on the next command.
        /// </summary>
        public override string ConsultarSAT(int sessao)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "ConsultarSAT");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.ConsultarSAT func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.ConsultarSAT>(functionAddr);
            // The native reply buffer belongs to the DLL and is only copied here, never freed. A
            // null native pointer becomes a null string.
            return Marshal.PtrToStringAnsi(func(sessao));
        }

        /// <summary>
        /// Arguments go to the native function in delegate order: subComando fills tipoCert and cUF
        /// fills uf. Strings are marshaled as ANSI by default.
        /// </summary>
        public override string AtivarSAT(int numeroSessao, int subComando, string codigoDeAtivacao, string CNPJ, int cUF)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "AtivarSAT");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.AtivarSAT func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.AtivarSAT>(functionAddr);
            // The reply string is returned unparsed; splitting it into fields is left to callers
            // such as SAT_Utils.
            return Marshal.PtrToStringAnsi(func(numeroSessao, subComando, codigoDeAtivacao, CNPJ, cUF));
        }

        /// <summary>
        /// The certificado argument is passed in the delegate's csr position.
        /// </summary>
        public override string ComunicarCertificadoICPBRASIL(int numeroSessao, string codigoDeAtivacao, string certificado)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "ComunicarCertificadoICPBRASIL");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.ComunicarCertificadoICPBRASIL func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.ComunicarCertificadoICPBRASIL>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao, certificado));
        }

        /// <summary>
        /// The whole sale document goes across as one ANSI string in dadosVenda.
        /// </summary>
        public override string EnviarDadosVenda(int numeroSessao, string codigoDeAtivacao, string dadosVenda)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "EnviarDadosVenda");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.EnviarDadosVenda func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.EnviarDadosVenda>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao, dadosVenda));
        }

        /// <summary>
        /// The order chave, then dadosCancelamento, must match the delegate's chave, dadoscancel.
        /// </summary>
        public override string CancelarUltimaVenda(int numeroSessao, string codigoDeAtivacao, string chave, string dadosCancelamento)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "CancelarUltimaVenda");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.CancelarUltimaVenda func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.CancelarUltimaVenda>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao, chave, dadosCancelamento));
        }

        /// <summary>
        /// Same shape as EnviarDadosVenda but bound to the separate TesteFimAFim export.
        /// </summary>
        public override string TesteFimAFim(int numeroSessao, string codigoDeAtivacao, string dadosVenda)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "TesteFimAFim");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.TesteFimAFim func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.TesteFimAFim>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao, dadosVenda));
        }

        /// <summary>
        /// Takes only the session and the activation code; the status reply comes back as a raw
        /// string.
        /// </summary>
        public override string ConsultarStatusOperacional(int numeroSessao, string codigoDeAtivacao)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "ConsultarStatusOperacional");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.ConsultarStatusOperacional func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.ConsultarStatusOperacional>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao));
        }

        /// <summary>
        /// Two session numbers are passed. numeroSessao identifies this call, and cnumeroSessao is
        /// the earlier session being looked up (sessao_a_ser_consultada in the delegate).
        /// </summary>
        public override string ConsultarNumeroSessao(int numeroSessao, string codigoDeAtivacao, int cnumeroSessao)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "ConsultarNumeroSessao");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.ConsultarNumeroSessao func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.ConsultarNumeroSessao>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao, cnumeroSessao));
        }

        /// <summary>
        /// The network settings travel as one string in the xmlConfig position.
        /// </summary>
        public override string ConfigurarInterfaceDeRede(int numeroSessao, string codigoDeAtivacao, string dadosConfiguracao)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "ConfigurarInterfaceDeRede");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.ConfigurarInterfaceDeRede func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.ConfigurarInterfaceDeRede>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao, dadosConfiguracao));
        }

        /// <summary>
        /// CNPJvalue and assinaturaCNPJs map to cnpj and sign_cnpj, in that order.
        /// </summary>
        public override string AssociarAssinatura(int numeroSessao, string codigoDeAtivacao, string CNPJvalue, string assinaturaCNPJs)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "AssociarAssinatura");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.AssociarAssinatura func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.AssociarAssinatura>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao, CNPJvalue, assinaturaCNPJs));
        }

        /// <summary>
        /// Only the session and the activation code are sent; the DLL runs the update itself.
        /// </summary>
        public override string AtualizarSoftwareSAT(int numeroSessao, string codigoDeAtivacao)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "AtualizarSoftwareSAT");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.AtualizarSoftwareSAT func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.AtualizarSoftwareSAT>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao));
        }

        /// <summary>
        /// The returned string is the raw reply; any log payload inside it is not decoded here.
        /// </summary>
        public override string ExtrairLogs(int numeroSessao, string codigoDeAtivacao)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "ExtrairLogs");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.ExtrairLogs func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.ExtrairLogs>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao));
        }

        /// <summary>
        /// The same lookup and call pattern with session and code only; DesbloquearSAT below
        /// mirrors it.
        /// </summary>
        public override string BloquearSAT(int numeroSessao, string codigoDeAtivacao)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "BloquearSAT");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.BloquearSAT func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.BloquearSAT>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao));
        }

        /// <summary>
        /// Counterpart of BloquearSAT, bound to the DesbloquearSAT export.
        /// </summary>
        public override string DesbloquearSAT(int numeroSessao, string codigoDeAtivacao)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "DesbloquearSAT");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.DesbloquearSAT func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.DesbloquearSAT>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao));
        }

        /// <summary>
        /// The new code and its confirmation are passed through unchecked;
        /// SAT_Utils.VerificaCod_Ativacao(string, string) is where equality is tested.
        /// </summary>
        public override string TrocarCodigoDeAtivacao(int numeroSessao, string codigoDeAtivacao, int opcao, string novoCodigo, string confNovoCodigo)
        {
            IntPtr functionAddr = GetProcAddress(SAT, "TrocarCodigoDeAtivacao");

            if (functionAddr == System.IntPtr.Zero)
                return FuncDontExistMSG;


            SATGenerico.SATDLLConector.TrocarCodigoDeAtivacao func =
                HelperGetDelegateForFunctionPointer<SATGenerico.SATDLLConector.TrocarCodigoDeAtivacao>(functionAddr);
            return Marshal.PtrToStringAnsi(func(numeroSessao, codigoDeAtivacao, opcao, novoCodigo, confNovoCodigo));
        }

        /// <summary>
        /// Delegate types mirroring the DLL exports. The export actually looked up is the string
        /// literal in each method, not the delegate name, so renaming one does not change the
        /// other. Replies are declared as IntPtr so that the marshaler does not try to free a
        /// buffer the DLL owns.
        /// </summary>
        class SATDLLConector
        {
            /*
             * Relação de chamadas a função da dll do SAT
             */
            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr ConsultarSAT(int sessao);

            /// <summary>
            /// tipoCert receives the caller's subComando and uf receives cUF.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr AtivarSAT(
                int sessao,
                int tipoCert,
                string cod_Ativacao,
                string cnpj,
                int uf
                );

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr ComunicarCertificadoICPBRASIL(
                int sessao,
                string cod,
                string csr);

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr EnviarDadosVenda(
                int sessao,
                string cod,
                string dados);

            /// <summary>
            /// Four parameters; the key comes before the cancellation data.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr CancelarUltimaVenda(
                int sessao,
                string cod,
                string chave,
                string dadoscancel);

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr TesteFimAFim(
                int sessao,
                string cod,
                string dados);

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr ConsultarStatusOperacional(
                int sessao,
                string cod
                );

            /// <summary>
            /// The third integer is the session to query, distinct from this call's own session.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr ConsultarNumeroSessao(
                int sessao,
                string cod,
                int sessao_a_ser_consultada
                );

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr ConfigurarInterfaceDeRede(
                int sessao,
                string cod,
                string xmlConfig
                );

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr AssociarAssinatura(
                int sessao,
                string cod,
                string cnpj,
                string sign_cnpj
                );

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr AtualizarSoftwareSAT(
                int sessao,
                string cod_ativacao
                );

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr ExtrairLogs(
                int sessao,
                string cod_ativacao
                );

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr BloquearSAT(
                int sessao,
                string cod_ativacao
                );

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr DesbloquearSAT(
                int sessao,
                string cod_ativacao
                );

            /// <summary>
            /// opcao is an integer selector passed through as given, followed by the new code and
            /// its confirmation.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate IntPtr TrocarCodigoDeAtivacao(
                int sessao,
                string cod_ativacao,
                int opcao,
                string nova_senha,
                string conf_senha
                );

            /// <summary>
            /// The sweda hooks take nothing and return nothing, so they have no reply to convert.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void swedaHabilitarInterfaceUSBEthernet();

            [UnmanagedFunctionPointer(CallingConvention.StdCall)]
            public delegate void swedaHabilitarInterfaceUSBSerial();
        }
    }
}
