/*
 * Each text is a static read-only property that returns the same fixed literal on every call, with
 * no culture lookup. Because these are properties and not const fields, callers read the value at
 * run time, so a changed literal reaches them without being compiled into their code. Since some
 * texts are read back, editing one, even an accent or a space, changes what is read back.
 */
namespace ObdeTro.Core
{
    /// <summary>
    /// Textos da biblioteca (pt-BR). Os textos de status e de jornada são lidos de volta pelas entidades.
    /// </summary>
    public static class CoreResource
    {
        /// <summary>
        /// Properties are kept sorted by name; put new ones in their sorted place.
        /// </summary>
        public static string lblAdministradorEmpresa { get { return "Administrador Empresa"; } }
        public static string lblAdministradorObdetro { get { return "Administrador Obdetro"; } }
        public static string lblAnonContrUsuario { get { return "Anonimização controlada pelo usuário"; } }
        public static string lblAnonNegado { get { return "Anonimização negada"; } }
        public static string lblAnual { get { return "Anual"; } }
        public static string lblAtivo { get { return "Ativo"; } }
        public static string lblBancos { get { return "Bancos"; } }
        public static string lblBloqueadoInatividade { get { return "Bloqueado por inatividade"; } }
        public static string lblBloqueadoSenha { get { return "Bloqueado por senha"; } }
        public static string lblCLT { get { return "CLT"; } }
        public static string lblComunicacao { get { return "Comunicação"; } }
        public static string lblDesconhecido { get { return "Desconhecido"; } }
        public static string lblDiario { get { return "Diário"; } }
        /// <summary>
        /// Written without the accent in "Especificos"; any stored copy of this text must match
        /// that spelling.
        /// </summary>
        public static string lblDiasEspecificos { get { return "Dias Especificos"; } }
        /// <summary>
        /// The property is named lblDispoonivel, and code that refers to it must use that name as
        /// it stands.
        /// </summary>
        public static string lblDispoonivel { get { return "Disponível"; } }
        public static string lblEntretenimento { get { return "Entretenimento"; } }
        public static string lblEstagio { get { return "Estágio"; } }
        public static string lblEstudo { get { return "Estudo"; } }
        public static string lblFalha { get { return "Falha"; } }
        public static string lblFerramentasGoogle { get { return "Ferramentas Google"; } }
        public static string lblFormula { get { return "Fórmula"; } }
        public static string lblGestor { get { return "Gestor"; } }
        public static string lblInativo { get { return "Inativo"; } }
        /// <summary>
        /// The two journey texts are named lblJornada61 and lblJourney5x1; look them up by these
        /// exact names.
        /// </summary>
        public static string lblJornada61 { get { return "Jornada 6x1 Escala"; } }
        public static string lblJourney5x1 { get { return "Jornada 5x1"; } }
        public static string lblMapas { get { return "Mapas"; } }
        /// <summary>
        /// Returns "Mensal" under the name lblMensal2.
        /// </summary>
        public static string lblMensal2 { get { return "Mensal"; } }
        public static string lblNaoClassificado { get { return "Não Classificado"; } }
        public static string lblNavegadorInternet { get { return "Navegador de Internet"; } }
        public static string lblNovo { get { return "Novo"; } }
        public static string lblPJ { get { return "PJ"; } }
        public static string lblPendente { get { return "Pendente"; } }
        public static string lblPesquisaInternet { get { return "Pesquisa na Internet"; } }
        public static string lblPlantao12x36 { get { return "Plantão 12x36"; } }
        public static string lblRateio { get { return "Rateio"; } }
        /// <summary>
        /// Written without the accent in "Sabado", unlike the other accented texts here; copies
        /// must keep that spelling.
        /// </summary>
        public static string lblSegundaSabado { get { return "Segunda a Sabado"; } }
        public static string lblSegundaSexta { get { return "Segunda a Sexta"; } }
        public static string lblSemanal { get { return "Semanal"; } }
        public static string lblSistema { get { return "Sistema"; } }
        public static string lblTecnico { get { return "Técnico"; } }
        public static string lblTerceiro { get { return "Terceiro"; } }
        public static string lblTrabalho { get { return "Trabalho"; } }
        public static string lblUsuarioPadrao { get { return "Usuário Padrão"; } }
    }
}
