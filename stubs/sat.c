/*
 * Stand-in for the SAT device and the maker's DLL, built as the shared library SAT.dll. The
 * device is not here: this keeps its state while loaded (activation, association, network,
 * operation state, CF-e counter, log and every reply by its session) and answers each command
 * of SATGenerico with `numeroSessao|EEEEE|mensagem|cod|mensagemSEFAZ` and the command's own
 * fields, computed from its input and that state. There is no SEFAZ: mensagemSEFAZ stays empty.
 */
#define _GNU_SOURCE
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define NUMERO_SERIE "900000001"
#define MAC "00:1A:2B:3C:4D:5E"
#define MAX_RESPOSTAS 512

static int ativado, estado, versao, ncfe;
static char codigo[256], cnpj[15], uf[4], cnpj_sw[15], assinatura[1024];
static char cert_emissao[9], cert_vencimento[9], dh_ultima[15], dh_cfe[15];
static char chave_ultima[45], chave_inicial[45];
static char tipo_lan[8] = "DHCP", lan_ip[16], lan_mask[16], lan_gw[16], lan_dns1[16], lan_dns2[16];
static char *log_sat;
static size_t log_tam;
static struct { int sessao; char *resposta; } respostas[MAX_RESPOSTAS];
static int proxima;

static void agora(char *buf, const char *formato, int anos)
{
    time_t t = time(0);
    struct tm tm = *localtime(&t);
    tm.tm_year += anos;
    strftime(buf, 15, formato, &tm);
}

static void registrar(int sessao, const char *comando)
{
    char linha[128], dh[15];
    agora(dh, "%Y%m%d%H%M%S", 0);
    int n = snprintf(linha, sizeof linha, "%s|%d|%s\n", dh, sessao, comando);
    log_sat = realloc(log_sat, log_tam + n + 1);
    memcpy(log_sat + log_tam, linha, n + 1);
    log_tam += n;
}

/* Keeps the reply under its session, for ConsultarNumeroSessao, and returns it. */
static const char *responder(int sessao, const char *formato, ...)
{
    va_list args;
    char *texto;
    va_start(args, formato);
    if (vasprintf(&texto, formato, args) < 0)
        texto = 0;
    va_end(args);
    free(respostas[proxima].resposta);
    respostas[proxima].sessao = sessao;
    respostas[proxima].resposta = texto;
    proxima = (proxima + 1) % MAX_RESPOSTAS;
    return texto;
}

static const char *codigo_invalido(int sessao, const char *eeeee)
{
    return responder(sessao, "%d|%s|Código de ativação inválido||", sessao, eeeee);
}

static int codigo_ok(const char *cod)
{
    return ativado && cod && strcmp(cod, codigo) == 0;
}

static char *base64(const unsigned char *dados, size_t n)
{
    static const char b64[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    char *saida = malloc(4 * ((n + 2) / 3) + 1), *p = saida;
    for (size_t i = 0; i < n; i += 3) {
        unsigned v = dados[i] << 16 | (i + 1 < n ? dados[i + 1] << 8 : 0) | (i + 2 < n ? dados[i + 2] : 0);
        *p++ = b64[v >> 18 & 63];
        *p++ = b64[v >> 12 & 63];
        *p++ = i + 1 < n ? b64[v >> 6 & 63] : '=';
        *p++ = i + 2 < n ? b64[v & 63] : '=';
    }
    *p = 0;
    return saida;
}

/* Text of the first <nome>...</nome> in xml, or "" when there is none. */
static int tag(const char *xml, const char *nome, char *saida, size_t max)
{
    char abre[64], fecha[64];
    snprintf(abre, sizeof abre, "<%s>", nome);
    snprintf(fecha, sizeof fecha, "</%s>", nome);
    const char *ini = xml ? strstr(xml, abre) : 0, *fim;
    saida[0] = 0;
    if (!ini || !(fim = strstr(ini += strlen(abre), fecha)) || (size_t)(fim - ini) >= max)
        return 0;
    memcpy(saida, ini, fim - ini);
    saida[fim - ini] = 0;
    return 1;
}

static int digitos(const char *s, size_t n)
{
    if (!s || strlen(s) != n)
        return 0;
    for (; *s; s++)
        if (*s < '0' || *s > '9')
            return 0;
    return 1;
}

/* A PEM certificate request built from the CNPJ: its DER holds the request's version and the
 * subject C=BR, CN=<CNPJ> (the device's key and signature are not here). */
static char *gerar_csr(void)
{
    unsigned char der[47] = {0x30, 0x2D, 0x30, 0x2B, 0x02, 0x01, 0x00, 0x30, 0x26,
                             0x31, 0x0B, 0x30, 0x09, 0x06, 0x03, 0x55, 0x04, 0x06, 0x13, 0x02, 'B', 'R',
                             0x31, 0x17, 0x30, 0x15, 0x06, 0x03, 0x55, 0x04, 0x03, 0x0C, 0x0E};
    memcpy(der + 33, cnpj, 14);
    char *corpo = base64(der, sizeof der), *pem;
    if (asprintf(&pem, "-----BEGIN CERTIFICATE REQUEST-----\n%s\n-----END CERTIFICATE REQUEST-----\n", corpo) < 0)
        pem = 0;
    free(corpo);
    char *saida = base64((unsigned char *)pem, pem ? strlen(pem) : 0);
    free(pem);
    return saida;
}

static void datas_certificado(void)
{
    agora(cert_emissao, "%Y%m%d", 0);
    agora(cert_vencimento, "%Y%m%d", 5);
    agora(dh_ultima, "%Y%m%d%H%M%S", 0);
}

const char *ConsultarSAT(int sessao)
{
    registrar(sessao, "ConsultarSAT");
    return responder(sessao, "%d|08000|SAT em operação||", sessao);
}

const char *AtivarSAT(int sessao, int tipoCert, const char *cod, const char *cnpj_contrib, int cuf)
{
    registrar(sessao, "AtivarSAT");
    if (!digitos(cnpj_contrib, 14))
        return responder(sessao, "%d|04002|SEFAZ não reconhece este SAT (CNPJ inválido)||", sessao);
    if (tipoCert == 3 && !codigo_ok(cod))
        return codigo_invalido(sessao, "04001");
    if (tipoCert != 3 && ativado)
        return responder(sessao, "%d|04003|SAT já ativado||", sessao);
    snprintf(codigo, sizeof codigo, "%s", cod);
    memcpy(cnpj, cnpj_contrib, 15);
    snprintf(uf, sizeof uf, "%02d", abs(cuf) % 100);
    ativado = 1;
    datas_certificado();
    if (tipoCert == 1)
        return responder(sessao, "%d|04000|Ativado corretamente||", sessao);
    char *csr = gerar_csr();
    const char *r = responder(sessao, "%d|04006|CSR ICP-BRASIL criado com sucesso|||%s", sessao, csr);
    free(csr);
    return r;
}

const char *ComunicarCertificadoICPBRASIL(int sessao, const char *cod, const char *cert)
{
    registrar(sessao, "ComunicarCertificadoICPBRASIL");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "05001");
    if (!cert || !strstr(cert, "-----BEGIN CERTIFICATE-----") || !strstr(cert, "-----END CERTIFICATE-----"))
        return responder(sessao, "%d|05002|Certificado inválido||", sessao);
    datas_certificado();
    return responder(sessao, "%d|05000|Certificado transmitido com sucesso||", sessao);
}

const char *AssociarAssinatura(int sessao, const char *cod, const char *cnpjs, const char *sign)
{
    registrar(sessao, "AssociarAssinatura");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "13001");
    if (!sign || !*sign || strlen(sign) >= sizeof assinatura)
        return responder(sessao, "%d|13003|Assinatura fora do padrão informado||", sessao);
    if (!digitos(cnpjs, 28) || strcmp(cnpjs + 14, cnpj) != 0)
        return responder(sessao, "%d|13004|CNPJ da Software House + CNPJ do emitente assinado não confere com o informado||", sessao);
    memcpy(cnpj_sw, cnpjs, 14);
    cnpj_sw[14] = 0;
    strcpy(assinatura, sign);
    return responder(sessao, "%d|13000|Assinatura do AC Registrada||", sessao);
}

const char *ConfigurarInterfaceDeRede(int sessao, const char *cod, const char *xml)
{
    registrar(sessao, "ConfigurarInterfaceDeRede");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "12001");
    if (!tag(xml, "tipoLan", tipo_lan, sizeof tipo_lan)) {
        strcpy(tipo_lan, "DHCP");
        return responder(sessao, "%d|12002|Erro na validação do conteúdo||", sessao);
    }
    tag(xml, "lanIP", lan_ip, sizeof lan_ip);
    tag(xml, "lanMask", lan_mask, sizeof lan_mask);
    tag(xml, "lanGW", lan_gw, sizeof lan_gw);
    tag(xml, "lanDNS1", lan_dns1, sizeof lan_dns1);
    tag(xml, "lanDNS2", lan_dns2, sizeof lan_dns2);
    return responder(sessao, "%d|12000|Rede Configurada com Sucesso||", sessao);
}

const char *ConsultarStatusOperacional(int sessao, const char *cod)
{
    registrar(sessao, "ConsultarStatusOperacional");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "10001");
    char dh[15];
    agora(dh, "%Y%m%d%H%M%S", 0);
    return responder(sessao, "%d|10000|Resposta com Sucesso.|||%s|%s|%s|%s|%s|%s|%s|%s|%s|ALTO|2 Gbytes|%lu Kbytes|%s|01.%02d.00|00.08|%s|%s|%s|%s|%s|%s|%s|%d",
                     sessao, NUMERO_SERIE, tipo_lan, lan_ip, MAC, lan_mask, lan_gw, lan_dns1, lan_dns2,
                     *lan_ip ? "CONECTADO" : "NAO CONECTADO", (unsigned long)(log_tam / 1024 + ncfe),
                     dh, versao, chave_ultima, chave_inicial, chave_ultima, dh_cfe, dh_ultima,
                     cert_emissao, cert_vencimento, estado);
}

const char *ConsultarNumeroSessao(int sessao, const char *cod, int consultada)
{
    registrar(sessao, "ConsultarNumeroSessao");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "11001");
    for (int i = 1; i <= MAX_RESPOSTAS; i++) {
        int j = (proxima - i + MAX_RESPOSTAS) % MAX_RESPOSTAS;
        if (respostas[j].resposta && respostas[j].sessao == consultada)
            return respostas[j].resposta;
    }
    return responder(sessao, "%d|11003|Sessão não existe||", sessao);
}

const char *AtualizarSoftwareSAT(int sessao, const char *cod)
{
    registrar(sessao, "AtualizarSoftwareSAT");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "14001");
    versao++;
    return responder(sessao, "%d|14000|Software atualizado com sucesso para a versão 01.%02d.00||", sessao, versao);
}

const char *ExtrairLogs(int sessao, const char *cod)
{
    registrar(sessao, "ExtrairLogs");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "15001");
    char *logs = base64((unsigned char *)log_sat, log_tam);
    const char *r = responder(sessao, "%d|15000|Transferência completa|||%s", sessao, logs);
    free(logs);
    return r;
}

const char *BloquearSAT(int sessao, const char *cod)
{
    registrar(sessao, "BloquearSAT");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "16001");
    if (estado != 0)
        return responder(sessao, "%d|16002|SAT já está bloqueado||", sessao);
    estado = 2;
    return responder(sessao, "%d|16000|Equipamento SAT bloqueado com sucesso||", sessao);
}

const char *DesbloquearSAT(int sessao, const char *cod)
{
    registrar(sessao, "DesbloquearSAT");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "17001");
    if (estado != 2)
        return responder(sessao, "%d|17002|SAT não está bloqueado pelo contribuinte||", sessao);
    estado = 0;
    return responder(sessao, "%d|17000|Equipamento SAT desbloqueado com sucesso||", sessao);
}

/* The code given is checked against the one in force, whichever option names it. */
const char *TrocarCodigoDeAtivacao(int sessao, const char *cod, int opcao, const char *novo, const char *conf)
{
    registrar(sessao, "TrocarCodigoDeAtivacao");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "18001");
    if (!novo || !conf || !*novo || strcmp(novo, conf) != 0)
        return responder(sessao, "%d|18002|Código de ativação novo e confirmação não conferem||", sessao);
    snprintf(codigo, sizeof codigo, "%s", novo);
    return responder(sessao, "%d|18000|Código de ativação alterado (opção %d)||", sessao, opcao);
}

const char *TesteFimAFim(int sessao, const char *cod, const char *dados)
{
    registrar(sessao, "TesteFimAFim");
    if (!codigo_ok(cod))
        return codigo_invalido(sessao, "09001");
    static char ide[4096], emit[4096];
    char sign[1024], cnpj_ide[32], cnpj_emit[32];
    const char *inf = dados ? strstr(dados, "<infCFe") : 0;
    tag(dados, "ide", ide, sizeof ide);
    tag(dados, "emit", emit, sizeof emit);
    tag(ide, "signAC", sign, sizeof sign);
    tag(ide, "CNPJ", cnpj_ide, sizeof cnpj_ide);
    tag(emit, "CNPJ", cnpj_emit, sizeof cnpj_emit);
    if (!inf || !*assinatura || strcmp(sign, assinatura) || strcmp(cnpj_ide, cnpj_sw) || strcmp(cnpj_emit, cnpj))
        return responder(sessao, "%d|09002|Erro na validação do conteúdo||", sessao);

    char chave[64], aamm[5], dh[15];
    agora(aamm, "%y%m", 0);
    agora(dh, "%Y%m%d%H%M%S", 0);
    ncfe = ncfe % 999999 + 1;
    snprintf(chave, sizeof chave, "%s%s%s59%s%06d%06d", uf, aamm, cnpj, NUMERO_SERIE, ncfe, abs(sessao) % 1000000);
    int soma = 0, peso = 2;
    for (int i = 42; i >= 0; i--, peso = peso == 9 ? 2 : peso + 1)
        soma += (chave[i] - '0') * peso;
    chave[43] = (11 - soma % 11) >= 10 ? '0' : '0' + (11 - soma % 11);
    chave[44] = 0;

    size_t pos = inf - dados + strlen("<infCFe");
    char *cfe;
    if (asprintf(&cfe, "%.*s Id=\"CFe%s\"%s", (int)pos, dados, chave, dados + pos) < 0)
        return responder(sessao, "%d|09099|Erro desconhecido||", sessao);
    char *cfe64 = base64((unsigned char *)cfe, strlen(cfe));
    free(cfe);
    strcpy(chave_ultima, chave);
    if (!*chave_inicial)
        strcpy(chave_inicial, chave);
    strcpy(dh_cfe, dh);
    strcpy(dh_ultima, dh);
    const char *r = responder(sessao, "%d|09000|Emitido com sucesso|||%s|%s|%06d|CFe%s", sessao, cfe64, dh, ncfe, chave);
    free(cfe64);
    return r;
}

void swedaHabilitarInterfaceUSBEthernet(void)
{
    registrar(0, "swedaHabilitarInterfaceUSBEthernet");
}

void swedaHabilitarInterfaceUSBSerial(void)
{
    registrar(0, "swedaHabilitarInterfaceUSBSerial");
}
