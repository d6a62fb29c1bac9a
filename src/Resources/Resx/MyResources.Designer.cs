namespace M_ArabicMusnad_Dictionary.Resources.Resx {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MyResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MyResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("M_ArabicMusnad_Dictionary.Resources.Resx.MyResources", typeof(MyResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string _checked {
            get {
                return ResourceManager.GetString("checked", resourceCulture);
            }
        }

        public static string abbrev {
            get {
                return ResourceManager.GetString("abbrev", resourceCulture);
            }
        }

        public static string about {
            get {
                return ResourceManager.GetString("about", resourceCulture);
            }
        }

        public static string aboutApp {
            get {
                return ResourceManager.GetString("aboutApp", resourceCulture);
            }
        }

        public static string aboutOwner {
            get {
                return ResourceManager.GetString("aboutOwner", resourceCulture);
            }
        }

        public static string aboutText {
            get {
                return ResourceManager.GetString("aboutText", resourceCulture);
            }
        }

        public static string analyze {
            get {
                return ResourceManager.GetString("analyze", resourceCulture);
            }
        }

        public static string analyzeError {
            get {
                return ResourceManager.GetString("analyzeError", resourceCulture);
            }
        }

        public static string analyzer {
            get {
                return ResourceManager.GetString("analyzer", resourceCulture);
            }
        }

        public static string analyzerHint {
            get {
                return ResourceManager.GetString("analyzerHint", resourceCulture);
            }
        }

        public static string antFalsch {
            get {
                return ResourceManager.GetString("antFalsch", resourceCulture);
            }
        }

        public static string antGeben {
            get {
                return ResourceManager.GetString("antGeben", resourceCulture);
            }
        }

        public static string antRichtig {
            get {
                return ResourceManager.GetString("antRichtig", resourceCulture);
            }
        }

        public static string appName {
            get {
                return ResourceManager.GetString("appName", resourceCulture);
            }
        }

        public static string cancel {
            get {
                return ResourceManager.GetString("cancel", resourceCulture);
            }
        }

        public static string chooseLine {
            get {
                return ResourceManager.GetString("chooseLine", resourceCulture);
            }
        }

        public static string click4Alternatives {
            get {
                return ResourceManager.GetString("click4Alternatives", resourceCulture);
            }
        }

        public static string clickbelow {
            get {
                return ResourceManager.GetString("clickbelow", resourceCulture);
            }
        }

        public static string copyright {
            get {
                return ResourceManager.GetString("copyright", resourceCulture);
            }
        }

        public static string dictionary {
            get {
                return ResourceManager.GetString("dictionary", resourceCulture);
            }
        }

        public static string e_enterText {
            get {
                return ResourceManager.GetString("e_enterText", resourceCulture);
            }
        }

        public static string element {
            get {
                return ResourceManager.GetString("element", resourceCulture);
            }
        }

        public static string ergebnisKopf {
            get {
                return ResourceManager.GetString("ergebnisKopf", resourceCulture);
            }
        }

        public static string ergebnisse {
            get {
                return ResourceManager.GetString("ergebnisse", resourceCulture);
            }
        }

        public static string falsch {
            get {
                return ResourceManager.GetString("falsch", resourceCulture);
            }
        }

        public static string filterInscription {
            get {
                return ResourceManager.GetString("filterInscription", resourceCulture);
            }
        }

        public static string filterSelect {
            get {
                return ResourceManager.GetString("filterSelect", resourceCulture);
            }
        }

        public static string filterSelections {
            get {
                return ResourceManager.GetString("filterSelections", resourceCulture);
            }
        }

        public static string filterSelectType {
            get {
                return ResourceManager.GetString("filterSelectType", resourceCulture);
            }
        }

        public static string filterText {
            get {
                return ResourceManager.GetString("filterText", resourceCulture);
            }
        }

        public static string firstStart {
            get {
                return ResourceManager.GetString("firstStart", resourceCulture);
            }
        }

        public static string flowDirection {
            get {
                return ResourceManager.GetString("flowDirection", resourceCulture);
            }
        }

        public static string frageText {
            get {
                return ResourceManager.GetString("frageText", resourceCulture);
            }
        }

        public static string frequency {
            get {
                return ResourceManager.GetString("frequency", resourceCulture);
            }
        }

        public static string he_inscriptionSearch {
            get {
                return ResourceManager.GetString("he_inscriptionSearch", resourceCulture);
            }
        }

        public static string help {
            get {
                return ResourceManager.GetString("help", resourceCulture);
            }
        }

        public static string helpItem0 {
            get {
                return ResourceManager.GetString("helpItem0", resourceCulture);
            }
        }

        public static string helpItem1 {
            get {
                return ResourceManager.GetString("helpItem1", resourceCulture);
            }
        }

        public static string helpItem2 {
            get {
                return ResourceManager.GetString("helpItem2", resourceCulture);
            }
        }

        public static string helpItem3 {
            get {
                return ResourceManager.GetString("helpItem3", resourceCulture);
            }
        }

        public static string helpItem4 {
            get {
                return ResourceManager.GetString("helpItem4", resourceCulture);
            }
        }

        public static string helpItem5 {
            get {
                return ResourceManager.GetString("helpItem5", resourceCulture);
            }
        }

        public static string helpItems {
            get {
                return ResourceManager.GetString("helpItems", resourceCulture);
            }
        }

        public static string helpSelect {
            get {
                return ResourceManager.GetString("helpSelect", resourceCulture);
            }
        }

        public static string hinweisFalsch {
            get {
                return ResourceManager.GetString("hinweisFalsch", resourceCulture);
            }
        }

        public static string hinweisRichtig {
            get {
                return ResourceManager.GetString("hinweisRichtig", resourceCulture);
            }
        }

        public static string hnweis {
            get {
                return ResourceManager.GetString("hnweis", resourceCulture);
            }
        }

        public static string inscriptionLines {
            get {
                return ResourceManager.GetString("inscriptionLines", resourceCulture);
            }
        }

        public static string inscriptions {
            get {
                return ResourceManager.GetString("inscriptions", resourceCulture);
            }
        }

        public static string languages {
            get {
                return ResourceManager.GetString("languages", resourceCulture);
            }
        }

        public static string menuTitle {
            get {
                return ResourceManager.GetString("menuTitle", resourceCulture);
            }
        }

        public static string neueFrage {
            get {
                return ResourceManager.GetString("neueFrage", resourceCulture);
            }
        }

        public static string no {
            get {
                return ResourceManager.GetString("no", resourceCulture);
            }
        }

        public static string noData_solveManual {
            get {
                return ResourceManager.GetString("noData_solveManual", resourceCulture);
            }
        }

        public static string noData_solveRandom {
            get {
                return ResourceManager.GetString("noData_solveRandom", resourceCulture);
            }
        }

        public static string noData4Quiz {
            get {
                return ResourceManager.GetString("noData4Quiz", resourceCulture);
            }
        }

        public static string notice {
            get {
                return ResourceManager.GetString("notice", resourceCulture);
            }
        }

        public static string ok {
            get {
                return ResourceManager.GetString("ok", resourceCulture);
            }
        }

        public static string options {
            get {
                return ResourceManager.GetString("options", resourceCulture);
            }
        }

        public static string optionsElements {
            get {
                return ResourceManager.GetString("optionsElements", resourceCulture);
            }
        }

        public static string overview {
            get {
                return ResourceManager.GetString("overview", resourceCulture);
            }
        }

        public static string quiz {
            get {
                return ResourceManager.GetString("quiz", resourceCulture);
            }
        }

        public static string references {
            get {
                return ResourceManager.GetString("references", resourceCulture);
            }
        }

        public static string referencesText {
            get {
                return ResourceManager.GetString("referencesText", resourceCulture);
            }
        }

        public static string richtig {
            get {
                return ResourceManager.GetString("richtig", resourceCulture);
            }
        }

        public static string seeArabic {
            get {
                return ResourceManager.GetString("seeArabic", resourceCulture);
            }
        }

        public static string sentenceDetails {
            get {
                return ResourceManager.GetString("sentenceDetails", resourceCulture);
            }
        }

        public static string sentences {
            get {
                return ResourceManager.GetString("sentences", resourceCulture);
            }
        }

        public static string settings {
            get {
                return ResourceManager.GetString("settings", resourceCulture);
            }
        }

        public static string sorry {
            get {
                return ResourceManager.GetString("sorry", resourceCulture);
            }
        }

        public static string sort {
            get {
                return ResourceManager.GetString("sort", resourceCulture);
            }
        }

        public static string sortLength {
            get {
                return ResourceManager.GetString("sortLength", resourceCulture);
            }
        }

        public static string sortReference {
            get {
                return ResourceManager.GetString("sortReference", resourceCulture);
            }
        }

        public static string sprachwechsel {
            get {
                return ResourceManager.GetString("sprachwechsel", resourceCulture);
            }
        }

        public static string startPage {
            get {
                return ResourceManager.GetString("startPage", resourceCulture);
            }
        }

        public static string startPageOpts {
            get {
                return ResourceManager.GetString("startPageOpts", resourceCulture);
            }
        }

        public static string statistikAlleLöschen {
            get {
                return ResourceManager.GetString("statistikAlleLöschen", resourceCulture);
            }
        }

        public static string statistikLöschen {
            get {
                return ResourceManager.GetString("statistikLöschen", resourceCulture);
            }
        }

        public static string statistikTeilLöschen {
            get {
                return ResourceManager.GetString("statistikTeilLöschen", resourceCulture);
            }
        }

        public static string swipe {
            get {
                return ResourceManager.GetString("swipe", resourceCulture);
            }
        }

        public static string topics {
            get {
                return ResourceManager.GetString("topics", resourceCulture);
            }
        }

        public static string typeValues {
            get {
                return ResourceManager.GetString("typeValues", resourceCulture);
            }
        }

        public static string warning {
            get {
                return ResourceManager.GetString("warning", resourceCulture);
            }
        }

        public static string welcome {
            get {
                return ResourceManager.GetString("welcome", resourceCulture);
            }
        }

        public static string welcomeText {
            get {
                return ResourceManager.GetString("welcomeText", resourceCulture);
            }
        }

        public static string yes {
            get {
                return ResourceManager.GetString("yes", resourceCulture);
            }
        }

        public static string zuLetzt {
            get {
                return ResourceManager.GetString("zuLetzt", resourceCulture);
            }
        }
    }
}
