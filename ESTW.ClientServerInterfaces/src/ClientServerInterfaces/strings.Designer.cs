namespace ESTW.ClientServerInterfaces {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einem Mitglied hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder verwenden Sie Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal strings() {
        }
        
        /// <summary>
        ///   Gibt die vom System.Resources.ResourceManager für diese Klasse zwischengespeicherte Instanz zurück.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(
                        "ESTW.ClientServerInterfaces.strings",
                        typeof(strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen
        ///   Threads für alle Ressourcenzuordnungen, die diese stark typisierte
        ///   Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ** undefined ** ähnelt.
        /// </summary>
        public static string __undefined {
            get {
                return ResourceManager.GetString("__undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Port muss im Bereich zwischen 1 und 65535 liegen. ähnelt.
        /// </summary>
        public static string ArgumentException_ESTWServerPort_Errortext {
            get {
                return ResourceManager.GetString("ArgumentException_ESTWServerPort_Errortext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die id must not be empty. ähnelt.
        /// </summary>
        public static string ArgumentException_Guid_Empty {
            get {
                return ResourceManager.GetString("ArgumentException_Guid_Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error ähnelt.
        /// </summary>
        public static string ArgumentNullException_Errortext {
            get {
                return ResourceManager.GetString("ArgumentNullException_Errortext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cmd retcode kann nicht größer als 1024 sein ähnelt.
        /// </summary>
        public static string ArgumentOutOfRangeException_CmdRetcode_maxvalue {
            get {
                return ResourceManager.GetString("ArgumentOutOfRangeException_CmdRetcode_maxvalue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offset ist ungültig ähnelt.
        /// </summary>
        public static string ArgumentOutOfRangeException_offset {
            get {
                return ResourceManager.GetString("ArgumentOutOfRangeException_offset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Value kann nicht größer als 255 sein ähnelt.
        /// </summary>
        public static string ArgumentOutOfRangeException_value_maxvalue {
            get {
                return ResourceManager.GetString("ArgumentOutOfRangeException_value_maxvalue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrstraße ist nicht aufgefahren. Es können keine Wegstücke zurückgelegt werden. ähnelt.
        /// </summary>
        public static string AWU_NichtAufgefahren {
            get {
                return ResourceManager.GetString("AWU_NichtAufgefahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Anforderungswahlwort darf nur zur Wegumstellung der zuvor gemeldeten Fahrstraße verwendet werden. ähnelt.
        /// </summary>
        public static string AWU_NichtAufgefahren_Help {
            get {
                return ResourceManager.GetString("AWU_NichtAufgefahren_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Anforderungsbefehlswort darf in diesem Kontext nicht verwendet werden. ähnelt.
        /// </summary>
        public static string BE_WRONG_CMD {
            get {
                return ResourceManager.GetString("BE_WRONG_CMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das falsche Befehlswort wurde verwendet. ähnelt.
        /// </summary>
        public static string BE_WRONG_CMD_Help {
            get {
                return ResourceManager.GetString("BE_WRONG_CMD_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BHA nicht möglich. Fahrstraße ist nicht aufzulösen. ähnelt.
        /// </summary>
        public static string BHA_No_DismissRequired {
            get {
                return ResourceManager.GetString("BHA_No_DismissRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrstraße ist zu keinem Zeitpunkt aufgefahren gewesen. Es ist nicht möglich diese mit BHA zum kehren. Soll die Fahrstraße verworfen werden, so ist FHA zu verwenden. ähnelt.
        /// </summary>
        public static string BHA_No_DismissRequired_Help {
            get {
                return ResourceManager.GetString("BHA_No_DismissRequired_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BHA nicht möglich. Fahrstraße hat noch kein Halt im Ziel. ähnelt.
        /// </summary>
        public static string BHA_No_Start_Stop {
            get {
                return ResourceManager.GetString("BHA_No_Start_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrstraße muss bei der Annäherung ein Halt im Ziel gehabt haben um mit BHA vorzeitig aufgelöst zu werden. (Nicht im Bild sichtbar aber auf der Anlage auf einem freien Feld) ähnelt.
        /// </summary>
        public static string BHA_No_Start_Stop_Help {
            get {
                return ResourceManager.GetString("BHA_No_Start_Stop_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BHA nicht möglich. Ziel ist keine Rangierstraße. ähnelt.
        /// </summary>
        public static string BHA_Not_Road_Destination {
            get {
                return ResourceManager.GetString("BHA_Not_Road_Destination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die BHA-Option kann nur auf die zuletzt aufgelöste Rangierstrasse angewendet werden. ähnelt.
        /// </summary>
        public static string BHA_Not_Road_Destination_Help {
            get {
                return ResourceManager.GetString("BHA_Not_Road_Destination_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BHA nicht möglich. Reihenfolgebedingung für Signal ist verletzt. ähnelt.
        /// </summary>
        public static string BHA_Reihenfolgezwang {
            get {
                return ResourceManager.GetString("BHA_Reihenfolgezwang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Reihenfolgebedingung an einem Reihenfolge Signal hat das auflösen der Fahrstraße verhindert (Z-Taste am Signal blockiert). Es kann schon VSig geben, aber noch nicht die daran folgenden FVW Gruppen. ähnelt.
        /// </summary>
        public static string BHA_Reihenfolgezwang_Help {
            get {
                return ResourceManager.GetString("BHA_Reihenfolgezwang_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BHA nicht möglich. Es wurden zwischen Verschluss und Vorsein des Signals andere Tasten bedient. Es muss mittels FA die Fahrstraße aufgelöst werden. ähnelt.
        /// </summary>
        public static string BHA_USE_FA {
            get {
                return ResourceManager.GetString("BHA_USE_FA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es können keine Fahrstraßen mehr mit BHA zurückgenommen werden. Die Fahrstraße muss mit FA aufgelöst werden. ähnelt.
        /// </summary>
        public static string BHA_USE_FA_Help {
            get {
                return ResourceManager.GetString("BHA_USE_FA_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Befehlswort ist nur zur Anforderung der Befehlssichtmeldung zulässig. ähnelt.
        /// </summary>
        public static string BS_WRONG_CMD {
            get {
                return ResourceManager.GetString("BS_WRONG_CMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das AW GAW ist nur für die Anforderung der BSM erlaubt. ähnelt.
        /// </summary>
        public static string BS_WRONG_CMD_Help {
            get {
                return ResourceManager.GetString("BS_WRONG_CMD_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Derzeit ist ein ESTW im Leitstellenbetrieb. Die Bedienhandlung ist daher nicht möglich. ähnelt.
        /// </summary>
        public static string ChangeESTWDevice_NOT_Synchronized {
            get {
                return ResourceManager.GetString("ChangeESTWDevice_NOT_Synchronized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Während des Leitstellenbetriebs eines ESTW können Bedienhandlungen zu komplexen Statusänderungen anderer vom Leitstellenbetrieb betroffenen ESTW-Systemen führen. Die Bedienhandlung wird daher momentan nicht ausgeführt. Es ist der Leitstellenbetrieb abzuwarten. ähnelt.
        /// </summary>
        public static string ChangeESTWDevice_NOT_Synchronized_Help {
            get {
                return ResourceManager.GetString("ChangeESTWDevice_NOT_Synchronized_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Ereignis wurde vor kurzen schon einmal aufgelöst. ähnelt.
        /// </summary>
        public static string DA_ALREADY_DISMISSED {
            get {
                return ResourceManager.GetString("DA_ALREADY_DISMISSED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zum DA-Anforderungswort darf nur das Zielelement meinen AW AB verwendet werden. Prüfen Sie daher ob die Fahrstraße bereits aufgelöst wurde. ähnelt.
        /// </summary>
        public static string DA_ALREADY_DISMISSED_Help {
            get {
                return ResourceManager.GetString("DA_ALREADY_DISMISSED_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zielelement wurde zuvor nicht aufgelöst. ähnelt.
        /// </summary>
        public static string DA_DesinationNotDismissed {
            get {
                return ResourceManager.GetString("DA_DesinationNotDismissed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zum DA-Anforderungswort darf nur das Zielelement meinen AW AB verwendet werden. Die Fahrstraße muss zunächst entsprechend aufgelöst werden. ähnelt.
        /// </summary>
        public static string DA_DesinationNotDismissed_Help {
            get {
                return ResourceManager.GetString("DA_DesinationNotDismissed_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DA nicht möglich. Das Zielelement muss gefahren worden sein. ähnelt.
        /// </summary>
        public static string DA_DestinationNotInHalt {
            get {
                return ResourceManager.GetString("DA_DestinationNotInHalt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DA nicht möglich. Das Zielelement muss gefahren worden sein. ähnelt.
        /// </summary>
        public static string DA_DestinationNotInHalt_Help {
            get {
                return ResourceManager.GetString("DA_DestinationNotInHalt_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zielelement soll aufgelöst werden obwohl die Fahrstraße nicht gefahren wurde. ähnelt.
        /// </summary>
        public static string DA_Occupied {
            get {
                return ResourceManager.GetString("DA_Occupied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DA nicht möglich. Zum DA-Anforderungswort muss das Zielelement meinen AW AB verwendet werden. Prüfen Sie daher ob die Fahrstraße bereits aufgelöst wurde. ähnelt.
        /// </summary>
        public static string DA_Occupied_Help {
            get {
                return ResourceManager.GetString("DA_Occupied_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meinte Zielelement wurde zuvor nicht aufgelöst. DHA nicht möglich. ähnelt.
        /// </summary>
        public static string DHA_DesinationNotDismissed {
            get {
                return ResourceManager.GetString("DHA_DesinationNotDismissed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zum Anforderungswort DHA-DM darf nur das Zielelement meinen AW AB verwendet werden. Der Fehler wird auch gemeldet wenn Bildpräsenz im Zielflankenschutzbereich vorhanden ist! Die Fahrstraße muss zunächst entsprechend aufgelöst werden. ähnelt.
        /// </summary>
        public static string DHA_DesinationNotDismissed_Help {
            get {
                return ResourceManager.GetString("DHA_DesinationNotDismissed_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der HA- Bereich ist nicht besetzt und kann daher auch nicht aufgelöst werden. ähnelt.
        /// </summary>
        public static string DHA_NotOccupied {
            get {
                return ResourceManager.GetString("DHA_NotOccupied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die im DHA Wortes angesprochenen Elemente können nicht mit dem Zielelement meinen AW AB aufgelöst werden. Prüfen Sie daher ob die Fahrstraße bereits aufgelöst wurde oder stellen Sie sicher das eine Fahrstraße eingestellt ist ähnelt.
        /// </summary>
        public static string DHA_NotOccupied_Help {
            get {
                return ResourceManager.GetString("DHA_NotOccupied_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DA nicht möglich. Die eingegebene Konfiguration des ESTWs ist ungültig. Interface Ansteuerung prüfen. ähnelt.
        /// </summary>
        public static string EA_Invalid_Config {
            get {
                return ResourceManager.GetString("EA_Invalid_Config", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DA nicht möglich. Die eingegebene Konfiguration des ESTWs ist ungültig. Interface Ansteuerung prüfen. ähnelt.
        /// </summary>
        public static string EA_Invalid_Config_Help {
            get {
                return ResourceManager.GetString("EA_Invalid_Config_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Ereignis anstoßen bzw. Verbindung auf-/abbauen nicht möglich. ESTW hat die Berechtigung nicht! ähnelt.
        /// </summary>
        public static string EA_No_Own_Permission {
            get {
                return ResourceManager.GetString("EA_No_Own_Permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Ereignis anstoßen bzw. Verbindung auf-/abbauen nicht möglich. ESTW hat die Berechtigung nicht! ähnelt.
        /// </summary>
        public static string EA_No_Own_Permission_Help {
            get {
                return ResourceManager.GetString("EA_No_Own_Permission_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Ereignis anstoßen bzw. Verbindung auf-/abbauen nicht möglich. Anderes ESTW hat die Berechtigung nicht! ähnelt.
        /// </summary>
        public static string EA_No_Permission_Other_ESTW {
            get {
                return ResourceManager.GetString("EA_No_Permission_Other_ESTW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Ereignis anstoßen bzw. Verbindung auf-/abbauen nicht möglich. Anderes ESTW hat die Berechtigung nicht! ähnelt.
        /// </summary>
        public static string EA_No_Permission_Other_ESTW_Help {
            get {
                return ResourceManager.GetString("EA_No_Permission_Other_ESTW_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorgang nicht möglich. Das Zielelement befindet sich im Start- oder Rangierflankenschutzbereich. ähnelt.
        /// </summary>
        public static string EA_No_SYNC_Permission {
            get {
                return ResourceManager.GetString("EA_No_SYNC_Permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Aufblinken des Zielelements wurde nicht angekommen. ähnelt.
        /// </summary>
        public static string EA_No_SYNC_Permission_Help {
            get {
                return ResourceManager.GetString("EA_No_SYNC_Permission_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansteuerung des entsprechenden Anrückabschnittmelders wurde nicht angekommen. Aus der Überwachung Fahrstr. EE1 ähnelt.
        /// </summary>
        public static string EE1_NO_ANRUECK_OCCUPIED {
            get {
                return ResourceManager.GetString("EE1_NO_ANRUECK_OCCUPIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansteuerung des entsprechenden Anrückabschnittmelders wurde nicht angekommen. Aus der Überwachung Fahrstr. EE1 ähnelt.
        /// </summary>
        public static string EE1_NO_ANRUECK_OCCUPIED_Help {
            get {
                return ResourceManager.GetString("EE1_NO_ANRUECK_OCCUPIED_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EE1 ähnelt.
        /// </summary>
        public static string EE1_NO_FUEM {
            get {
                return ResourceManager.GetString("EE1_NO_FUEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrstraße EE1 ähnelt.
        /// </summary>
        public static string EE1_NO_FUEM_Help {
            get {
                return ResourceManager.GetString("EE1_NO_FUEM_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein Einschaltgrund für EE gefunden. Dieser Sonderfall ist nur bei reinem EStwGW möglich, d om Background wurde der Einschaltgrund aber nicht aufgelöst. Fatal  RBC Fehlbedienung Stellwerk über Kuerzen ähnelt.
        /// </summary>
        public static string EE1_NO_HALT {
            get {
                return ResourceManager.GetString("EE1_NO_HALT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein Einschaltgrund für EE gefunden. Dieser Sonderfall ist nur bei reinem EStwGW möglich, d om Background wurde der Einschaltgrund aber nicht aufgelöst. Fatal  RBC Fehlbedienung Stellwerk über Kuerzen ähnelt.
        /// </summary>
        public static string EE1_NO_HALT_Help {
            get {
                return ResourceManager.GetString("EE1_NO_HALT_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansteuerung Signal EE im Wortinhalt nicht angekommen ähnelt.
        /// </summary>
        public static string EE1_NO_SbkSig {
            get {
                return ResourceManager.GetString("EE1_NO_SbkSig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansteuerung Signal im Wortinhalt nicht angekommen ähnelt.
        /// </summary>
        public static string EE1_NO_SbkSig_Help {
            get {
                return ResourceManager.GetString("EE1_NO_SbkSig_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IN EE Fehlbedienung Signal ähnelt.
        /// </summary>
        public static string EE1_NO_SIGNAL {
            get {
                return ResourceManager.GetString("EE1_NO_SIGNAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansteuerung Signal im Wortinhalt nicht angekommen ähnelt.
        /// </summary>
        public static string EE1_NO_SIGNAL_Help {
            get {
                return ResourceManager.GetString("EE1_NO_SIGNAL_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EE1 ähnelt.
        /// </summary>
        public static string EE1_NO_WLS {
            get {
                return ResourceManager.GetString("EE1_NO_WLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die zugeordnete Weiche liegt im Wechselstromlaufplan. Ansteuerung ist nicht im Wortinhalt angekommen ähnelt.
        /// </summary>
        public static string EE1_NO_WLS_Help {
            get {
                return ResourceManager.GetString("EE1_NO_WLS_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EE2 ähnelt.
        /// </summary>
        public static string EE2_NO_OccupyStatus {
            get {
                return ResourceManager.GetString("EE2_NO_OccupyStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle relevanten Ansteuerungen wurden angekommen, aber die notwendigen Freimeldungen liegen noch nicht vor ähnelt.
        /// </summary>
        public static string EE2_NO_OccupyStatus_Help {
            get {
                return ResourceManager.GetString("EE2_NO_OccupyStatus_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EE2 ähnelt.
        /// </summary>
        public static string EE2_NO_SIGNAL {
            get {
                return ResourceManager.GetString("EE2_NO_SIGNAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine vorgesehene Signalanzeige wird nicht angefahren ähnelt.
        /// </summary>
        public static string EE2_NO_SIGNAL_Help {
            get {
                return ResourceManager.GetString("EE2_NO_SIGNAL_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EE2 ähnelt.
        /// </summary>
        public static string EE2_NO_WLS {
            get {
                return ResourceManager.GetString("EE2_NO_WLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die zugeordnete Weiche liegt im Wechselstromlaufplan. Ansteuerung ist im Wortinhalt nicht angekommen ähnelt.
        /// </summary>
        public static string EE2_NO_WLS_Help {
            get {
                return ResourceManager.GetString("EE2_NO_WLS_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgrund des abhängigen Blockes in einem ELOK Uebergabebereich sind keine weiteren Fahrstraße einstellbar. ähnelt.
        /// </summary>
        public static string ELOK_PROTECTION_EXIST {
            get {
                return ResourceManager.GetString("ELOK_PROTECTION_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In einem Bahnuebergabebereich existiert noch ein Block. Dieser ist vor dem Einstellen neuer Fahrstraßen aufzulössen. ähnelt.
        /// </summary>
        public static string ELOK_PROTECTION_EXIST_Help {
            get {
                return ResourceManager.GetString("ELOK_PROTECTION_EXIST_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FA nicht möglich. DA zur Zielflankenschutzauflösung muss vorher aufgelöst werden. ähnelt.
        /// </summary>
        public static string FA_DissmissError {
            get {
                return ResourceManager.GetString("FA_DissmissError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anforderungswort Feldauflösung kann nicht mit diesem Element verwendet werden. Wenn im Zielelement keine Auflösung mehr möglich ist, kann die Fahrstraße mit dem Anforderungswort DA aus dem Zielelement aufgelöst werden. Dann ist ein erneutes Anfordern zur Auflösung der Fahrstraße notwendig. ähnelt.
        /// </summary>
        public static string FA_DissmissError_Help {
            get {
                return ResourceManager.GetString("FA_DissmissError_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FA nicht möglich. Ziel muss gefahren worden sein. ähnelt.
        /// </summary>
        public static string FA_No_Destination_Stop {
            get {
                return ResourceManager.GetString("FA_No_Destination_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Fahrstraße wurde nicht gefahren, da kein Halt im Ziel vorhanden war. Die Fahrstraße kann mit BHA kehrt werden. ähnelt.
        /// </summary>
        public static string FA_No_Destination_Stop_Help {
            get {
                return ResourceManager.GetString("FA_No_Destination_Stop_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FA nicht möglich. Die Fahrstraße wurde nicht aufgefahren. ähnelt.
        /// </summary>
        public static string FA_No_DismsmissRequired {
            get {
                return ResourceManager.GetString("FA_No_DismsmissRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde noch nie etwas auf der Fahrstraße besetzt und das Signal kommt auch nicht frei. Es muss ein FAE zwischengeschoben werden. ähnelt.
        /// </summary>
        public static string FA_No_DismsmissRequired_Help {
            get {
                return ResourceManager.GetString("FA_No_DismsmissRequired_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FA-GAW nicht mögl. BLGR (gefahren) FRST Ausschaltgleis o. Signal mind.1 stoer. (ESTW Projekt Dosierung beachten!) oder FRST in Blockbeeinflussung (WN Blockstoerung, Ortsbetrieb n. besetzt, FR beantr., BI n. angefordert) ähnelt.
        /// </summary>
        public static string FA_NoBLGR {
            get {
                return ResourceManager.GetString("FA_NoBLGR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der entsprechende Teil in der Fahrstraße wurde aufgelöst. Es soll aber ein kompletter Blockreset durchgeführt werden ähnelt.
        /// </summary>
        public static string FA_NoBLGR_Help {
            get {
                return ResourceManager.GetString("FA_NoBLGR_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FA nicht möglich. Ziel ist keine Rangierstraße. ähnelt.
        /// </summary>
        public static string FA_Not_Road_Destination {
            get {
                return ResourceManager.GetString("FA_Not_Road_Destination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Anforderungswort FA kann nur zur Feld- und Fahrstraßenauflösung verwendet werden. Im Zielelement können keine Auflösung vorgenommen werden ähnelt.
        /// </summary>
        public static string FA_Not_Road_Destination_Help {
            get {
                return ResourceManager.GetString("FA_Not_Road_Destination_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An der Fahrstraße ist noch mindestens ein Element eingebracht. ähnelt.
        /// </summary>
        public static string FA_RoadLock {
            get {
                return ResourceManager.GetString("FA_RoadLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grund: Das FA-Wort wurde an einem Element abgelehnt, da an der Fahrstraße ist noch mindestens ein Element eingebracht. Vorgehendsweise:?mit dem NA-Wort werden an der gesamten Fahrstraße alle Einbringungen löschen. ähnelt.
        /// </summary>
        public static string FA_RoadLock_Help {
            get {
                return ResourceManager.GetString("FA_RoadLock_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FA im ELOK-Bereich nicht möglich. Es wurden die Anforderungswörter FG, NA+FG oder WRA noch nicht gemeldet. ähnelt.
        /// </summary>
        public static string FAE_No_DismsmissRequired {
            get {
                return ResourceManager.GetString("FAE_No_DismsmissRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der entsprechende Teil in der Fahrstraße wurde aufgelöst. Um den Blockkern aus einem ELOK-Bereich auszuschleusen muss zusätzlich an einem unterwegs liegenden Element eine der folgenden Wörter gemeldet werden. 1.?FG (Feld gelöst)?2.?NA + FG (alle Elemente gelöst)?3.?WRA (Wiederaufnahme Blockbedienung) ähnelt.
        /// </summary>
        public static string FAE_No_DismsmissRequired_Help {
            get {
                return ResourceManager.GetString("FAE_No_DismsmissRequired_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FAE-GAW nicht mögl. BLGR (gefahren) FRST Ausschaltgleis o. Signal mind.1 stoer. (ESTW Projekt Dosierung beachten!) oder FRST in Blockbeeinflussung ähnelt.
        /// </summary>
        public static string FAE_NoBLGR {
            get {
                return ResourceManager.GetString("FAE_NoBLGR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der entsprechende Teil in der Fahrstraße wurde aufgelöst. Es soll aber ein kompletter Blockreset durchgeführt werden ähnelt.
        /// </summary>
        public static string FAE_NoBLGR_Help {
            get {
                return ResourceManager.GetString("FAE_NoBLGR_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FA-GAW nicht möglich (Anforderung vom ESTW-GW an das ESTW-Z, Signal liegt auf dem GW, TMS Anforderung Einbringung ist nicht eingebracht) ähnelt.
        /// </summary>
        public static string FAE_RoadLock {
            get {
                return ResourceManager.GetString("FAE_RoadLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FAE-GAW nicht möglich (Anforderung vom ESTW-GW an das ESTW-Z, Signal liegt auf dem GW, TMS Anforderung Einbringung ist nicht eingebracht) ähnelt.
        /// </summary>
        public static string FAE_RoadLock_Help {
            get {
                return ResourceManager.GetString("FAE_RoadLock_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FA im ELOK-Bereich nicht möglich. ähnelt.
        /// </summary>
        public static string FAE_WrongDismissOrder {
            get {
                return ResourceManager.GetString("FAE_WrongDismissOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die eingestellte Fahrstraße enthält ein Signal welches durch das FWAE-Wort aufgelöst wurde. Daraus leitet sich aber ab das es noch einen Gegenknten gibt auf dem nach den Signal ein ELOK bedient wird. Solange dieser nicht freigemeldet wird ist auch kein FA zur Auflösung möglich ähnelt.
        /// </summary>
        public static string FAE_WrongDismissOrder_Help {
            get {
                return ResourceManager.GetString("FAE_WrongDismissOrder_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Fahrzeug befindet sich bereits auf der Anlage. ähnelt.
        /// </summary>
        public static string FAHRZEUG_BEREITS_AUF_ANLAGE {
            get {
                return ResourceManager.GetString("FAHRZEUG_BEREITS_AUF_ANLAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dem Fahrzeug dem die Route zugewiesen wurde, befindet sich bereits auf der Anlage. ähnelt.
        /// </summary>
        public static string FAHRZEUG_BEREITS_AUF_ANLAGE_Help {
            get {
                return ResourceManager.GetString("FAHRZEUG_BEREITS_AUF_ANLAGE_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Zielelement wurde bisher nicht gefahren. FHA nicht möglich. ähnelt.
        /// </summary>
        public static string FHA_No_Destination_Stop {
            get {
                return ResourceManager.GetString("FHA_No_Destination_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Fahrstraße wurde nicht gefahren, da kein Halt im Ziel vorhanden war. Die Fahrstraße kann mit BHA kehrt werden. ähnelt.
        /// </summary>
        public static string FHA_No_Destination_Stop_Help {
            get {
                return ResourceManager.GetString("FHA_No_Destination_Stop_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Das Zielelement wurde bereits aufgelöst. ähnelt.
        /// </summary>
        public static string FHA_No_DismissRequired {
            get {
                return ResourceManager.GetString("FHA_No_DismissRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Ziel ist bereits aufgelöst und es kann deswegen keine Zielflankenschutzverriegelung ausgeführt werden. ähnelt.
        /// </summary>
        public static string FHA_No_DismissRequired_Help {
            get {
                return ResourceManager.GetString("FHA_No_DismissRequired_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Ziel ist bisher nicht gefahren wurden. ähnelt.
        /// </summary>
        public static string FHA_No_Start_Stop {
            get {
                return ResourceManager.GetString("FHA_No_Start_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Fahrstraße wurde nicht gefahren und muss darum mit dem Befehl FA aufgelöst werden. ähnelt.
        /// </summary>
        public static string FHA_No_Start_Stop_Help {
            get {
                return ResourceManager.GetString("FHA_No_Start_Stop_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Ziel ist keine Fahrstraße. Es wurde vorher FAT angefordert ähnelt.
        /// </summary>
        public static string FHA_Not_Road_Destination {
            get {
                return ResourceManager.GetString("FHA_Not_Road_Destination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Anforderungswort FHA kann nur zur Feld- und Fahrstraßenauflösung sowie zur FAT-Verknüpfung verwendet werden. Im Zielelement können keine Auflösung vorgenommen werden. ähnelt.
        /// </summary>
        public static string FHA_Not_Road_Destination_Help {
            get {
                return ResourceManager.GetString("FHA_Not_Road_Destination_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Wegsteuerung des Signals ist noch nicht angekommen. ähnelt.
        /// </summary>
        public static string FHA_Reihenfolgezwang {
            get {
                return ResourceManager.GetString("FHA_Reihenfolgezwang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Reihenfolgebedingung an einem Reihenfolge Signal hat das auflösen der Fahrstraße verhindert (Z-Taste am Signal blockiert). Es kann schon VSig geben, aber noch nicht die daran folgenden FVW Gruppen. ähnelt.
        /// </summary>
        public static string FHA_Reihenfolgezwang_Help {
            get {
                return ResourceManager.GetString("FHA_Reihenfolgezwang_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Es wurden zwischen Verschluss und Vorsein des Signals andere Tasten bedient. Es muss mittels FA/FHA die Fahrstraße aufgelöst werden. ähnelt.
        /// </summary>
        public static string FHA_USE_FA {
            get {
                return ResourceManager.GetString("FHA_USE_FA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es können keine Fahrstraßen mehr mit FHA oder DHA aufgelöst werden. Die Fahrstraße muss mit FA bzw. DA aufgelöst werden. ähnelt.
        /// </summary>
        public static string FHA_USE_FA_Help {
            get {
                return ResourceManager.GetString("FHA_USE_FA_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Es wurden zwischen Verschluss und Vorsein des Signals andere Tasten bedient. Es muss mittels FAE die Fahrstraße aufgelöst werden. ähnelt.
        /// </summary>
        public static string FHA_USE_FHAE {
            get {
                return ResourceManager.GetString("FHA_USE_FHAE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es können keine Fahrstraßen mehr mit FHA oder DHA/VA aufgelöst werden. Die Fahrstraße muss mit FAE bzw. DAE aufgelöst werden. ähnelt.
        /// </summary>
        public static string FHA_USE_FHAE_Help {
            get {
                return ResourceManager.GetString("FHA_USE_FHAE_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHAE nicht möglich. Es wurden die Anforderungswörter FA, WN, A, DA oder F nicht angekommen. ähnelt.
        /// </summary>
        public static string FHAE_No_DismsmissRequired {
            get {
                return ResourceManager.GetString("FHAE_No_DismsmissRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit diesem Anforderungswort können Fahrstraßen im ELOK Überlappungsbereich aufgelöst werden. Die Fahrstraße wurde noch nicht aufgelöst und der VorsigVSigVSig wurde nicht falsch verknüpft. ähnelt.
        /// </summary>
        public static string FHAE_No_DismsmissRequired_Help {
            get {
                return ResourceManager.GetString("FHAE_No_DismsmissRequired_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHAE nicht möglich. Es wurden zwischen Verschluss und Vorsein des Signals andere Tasten bedient. Es muss mittels FA die Fahrstraße aufgelöst werden. ähnelt.
        /// </summary>
        public static string FHAE_USE_FA {
            get {
                return ResourceManager.GetString("FHAE_USE_FA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es können keine Fahrstraßenteile mehr mit FHAE aufgelöst werden. Die Fahrstraße muss mit FA (bzw. FHA oder F) schrittweise aufgelöst werden. ähnelt.
        /// </summary>
        public static string FHAE_USE_FA_Help {
            get {
                return ResourceManager.GetString("FHAE_USE_FA_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA/FAE-ELOK nicht möglich. Fahrstraße wurde vorher verknüpft (VorsigVSigVSig). ähnelt.
        /// </summary>
        public static string FHAE_WrongDismissOrder {
            get {
                return ResourceManager.GetString("FHAE_WrongDismissOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die eingestellte Fahrstraße enthält ein Signal welches durch das FWAE-Wort aufgelöst wurde. Daraus leitet sich aber ab das es noch einen Gegenknten gibt auf dem nach den Signal ein ELOK bedient wird. Solange dieser nicht freigemeldet wird ist auch kein FA/FHA zur Auflösung möglich. Fahrstraße bleibt eingestellt. ähnelt.
        /// </summary>
        public static string FHAE_WrongDismissOrder_Help {
            get {
                return ResourceManager.GetString("FHAE_WrongDismissOrder_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Durchrutschweg einer vorhergehenden Fahrstraße ist noch nicht belegt. ähnelt.
        /// </summary>
        public static string FHUFlankenschutzFehlt {
            get {
                return ResourceManager.GetString("FHUFlankenschutzFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Durchrutschweg einer vorhergehenden Fahrstraße ist noch nicht belegt. ähnelt.
        /// </summary>
        public static string FHUGleisbelegungUnklar {
            get {
                return ResourceManager.GetString("FHUGleisbelegungUnklar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Erlaubnis für die nächste Fahrt kann nicht gesichert auf der Strecke angezeigt werden, da ein Streckenöffner gestört ist. Signalbeeinflussung unwirksam. ähnelt.
        /// </summary>
        public static string FHUGleisfreimeldungFehlt {
            get {
                return ResourceManager.GetString("FHUGleisfreimeldungFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Signal ist gestört. ähnelt.
        /// </summary>
        public static string FHUSignalGestoert {
            get {
                return ResourceManager.GetString("FHUSignalGestoert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FHA nicht möglich. Überwachung einer vorhergehenden Fahrstraße ist noch nicht vorhanden. ähnelt.
        /// </summary>
        public static string FHUUeberwachungFehlt {
            get {
                return ResourceManager.GetString("FHUUeberwachungFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrstraße kann nicht eingestellt werden. Der Bildmonitor ist gestört. ähnelt.
        /// </summary>
        public static string GFM_NOT_EXIST {
            get {
                return ResourceManager.GetString("GFM_NOT_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Benutzeraktion ist im Leitstellenbetrieb nicht zugelässig, solange jeglicher Bildmonitor im gestörten Zustand ist. Es werden erst wieder weitere Aktionen angenommen nach dem sich wieder ein Bildmonitor im ungstörten Zustand ist. ähnelt.
        /// </summary>
        public static string GFM_NOT_EXIST_Help {
            get {
                return ResourceManager.GetString("GFM_NOT_EXIST_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GHU nicht möglich. Erlaubnis für weitere Bewegung liegt nicht vor.. ähnelt.
        /// </summary>
        public static string GHUErlaubnisFehlt {
            get {
                return ResourceManager.GetString("GHUErlaubnisFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GHU nicht möglich. Freimeldeverzögerung nach Durchfahrt läuft. ähnelt.
        /// </summary>
        public static string GHUFreimeldeverzoegerungLaeuft {
            get {
                return ResourceManager.GetString("GHUFreimeldeverzoegerungLaeuft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GHU nicht möglich. Überwachung einer vorhergehenden Fahrstraße oder Gleisfreimeldung fehlt. ähnelt.
        /// </summary>
        public static string GHUGleisfreimeldungFehlt {
            get {
                return ResourceManager.GetString("GHUGleisfreimeldungFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GHU nicht möglich. Fluglichtweiche im vorhergehenden Durchrutschweg haben einen unzulässigen Zustand. ähnelt.
        /// </summary>
        public static string GHUStoerungImStreckenblockbereich {
            get {
                return ResourceManager.GetString("GHUStoerungImStreckenblockbereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. ESTW-Element ist bereite aufgelöst worden. ähnelt.
        /// </summary>
        public static string KHUAufgefahren {
            get {
                return ResourceManager.GetString("KHUAufgefahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Unzulässiger Zustand der Weichenabschaltung. ähnelt.
        /// </summary>
        public static string KHUAufloesestoerung {
            get {
                return ResourceManager.GetString("KHUAufloesestoerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. ESTW-Element gehört nicht zum AHU-Bereich, falsche Art des Elements ähnelt.
        /// </summary>
        public static string KHUAusschaltgleisBesetzt {
            get {
                return ResourceManager.GetString("KHUAusschaltgleisBesetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Unzulässiger Zustand der Weichenabschaltung. ähnelt.
        /// </summary>
        public static string KHUAusschaltkontakteKeineGrundstellung {
            get {
                return ResourceManager.GetString("KHUAusschaltkontakteKeineGrundstellung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Benutzungsaufsicht für Bahnübergang ist nicht geschlossen. ähnelt.
        /// </summary>
        public static string KHUBUEEinschaltungFehlt {
            get {
                return ResourceManager.GetString("KHUBUEEinschaltungFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Keine Räumung des Bahnübergangs gemeldet ähnelt.
        /// </summary>
        public static string KHUBUEFreimeldungFehlt {
            get {
                return ResourceManager.GetString("KHUBUEFreimeldungFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Für die angeforderte Aktion liegt keine Erlaubnis vor. ähnelt.
        /// </summary>
        public static string KHUErlaubnisFehlt {
            get {
                return ResourceManager.GetString("KHUErlaubnisFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Die Stellung der entsprechenden Weichen muss für Ersatzsignal ermöglicht und der vorgeschriebenen Vorzugslage enspsrächen. ähnelt.
        /// </summary>
        public static string KHUErsatzsignalUnzulaessig {
            get {
                return ResourceManager.GetString("KHUErsatzsignalUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. ESTW-Element ist bereite aufgelöst worden. ähnelt.
        /// </summary>
        public static string KHUFalscheLage {
            get {
                return ResourceManager.GetString("KHUFalscheLage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Unzulässiger Zustand der Weichenabschaltung. ähnelt.
        /// </summary>
        public static string KHUHaltstellungGestoert {
            get {
                return ResourceManager.GetString("KHUHaltstellungGestoert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Die Kontakte am ESTW-Signal liegen nicht in Ausgangsstellung. ähnelt.
        /// </summary>
        public static string KHUKeineBlockGrundstellung {
            get {
                return ResourceManager.GetString("KHUKeineBlockGrundstellung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Die Kontakte am ESTW-Signal liegen nicht in Ausgangsstellung. ähnelt.
        /// </summary>
        public static string KHUSignalFehlerhaft {
            get {
                return ResourceManager.GetString("KHUSignalFehlerhaft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Für die angeforderte Aktion liegt keine Erlaubnis vor. ähnelt.
        /// </summary>
        public static string KHUSignalfreigabeFehlt {
            get {
                return ResourceManager.GetString("KHUSignalfreigabeFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. ESTW-Element kann derzeit nicht bedient werden. ähnelt.
        /// </summary>
        public static string KHUSignalGesperrt {
            get {
                return ResourceManager.GetString("KHUSignalGesperrt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Die Kontakte am ESTW-Signal liegen nicht in Ausgangsstellung. ähnelt.
        /// </summary>
        public static string KHUSignalGestoert {
            get {
                return ResourceManager.GetString("KHUSignalGestoert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Zieltaste wurde zuerst gedrückt, Startelement bereite ausgewählt gewesen. ähnelt.
        /// </summary>
        public static string KHUStartEingestellt {
            get {
                return ResourceManager.GetString("KHUStartEingestellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Weiche befindet sich nicht in der Vorzugslage. ähnelt.
        /// </summary>
        public static string KHUVorzugslageNichtEingenommen {
            get {
                return ResourceManager.GetString("KHUVorzugslageNichtEingenommen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AHU nicht möglich. Startelement bereits gewählt gewesen, zweite Aktion war Zieltaste. ähnelt.
        /// </summary>
        public static string KHUZielEingestellt {
            get {
                return ResourceManager.GetString("KHUZielEingestellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LEA nicht möglich. Entsprechender Rückblockabschnitt nicht besetzt. ähnelt.
        /// </summary>
        public static string LE1_NO_ANRUECK_OCCUPIED {
            get {
                return ResourceManager.GetString("LE1_NO_ANRUECK_OCCUPIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entsprechender Rückblockabschnitt nicht besetzt. ähnelt.
        /// </summary>
        public static string LE1_NO_ANRUECK_OCCUPIED_Help {
            get {
                return ResourceManager.GetString("LE1_NO_ANRUECK_OCCUPIED_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LEA nicht möglich. Intern die Einbringung fehlt. ähnelt.
        /// </summary>
        public static string LE1_NO_FUEM {
            get {
                return ResourceManager.GetString("LE1_NO_FUEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW Element meldet: LEA nicht möglich. Die FÜM (F) Einbringung fehlt. ähnelt.
        /// </summary>
        public static string LE1_NO_FUEM_Help {
            get {
                return ResourceManager.GetString("LE1_NO_FUEM_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LEA nicht möglich. Entsprechender Gleisabschnitt nicht besetzt. ähnelt.
        /// </summary>
        public static string LE1_NO_HALT {
            get {
                return ResourceManager.GetString("LE1_NO_HALT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entsprechender Gleisabschnitt nicht besetzt. ähnelt.
        /// </summary>
        public static string LE1_NO_HALT_Help {
            get {
                return ResourceManager.GetString("LE1_NO_HALT_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LEA nicht möglich. Ansteuerung Signal im Wortinhalt nicht angekommen. ähnelt.
        /// </summary>
        public static string LE1_NO_SIGNAL {
            get {
                return ResourceManager.GetString("LE1_NO_SIGNAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansteuerung Signal im Wortinhalt nicht angekommen. ähnelt.
        /// </summary>
        public static string LE1_NO_SIGNAL_Help {
            get {
                return ResourceManager.GetString("LE1_NO_SIGNAL_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LEA nicht möglich. Die zugeordnete Weiche liegt im Wechselstromlaufplan. Ansteuerung ist nicht im Wortinhalt angekommen. ähnelt.
        /// </summary>
        public static string LE1_NO_WLS {
            get {
                return ResourceManager.GetString("LE1_NO_WLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die zugeordnete Weiche liegt im Wechselstromlaufplan. Ansteuerung ist nicht im Wortinhalt angekommen. ähnelt.
        /// </summary>
        public static string LE1_NO_WLS_Help {
            get {
                return ResourceManager.GetString("LE1_NO_WLS_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LEA2 nicht möglich. Entsprechender Rückblockabschnitt ist nicht besetzt oder Gleisabschnitt ist nicht frei. ähnelt.
        /// </summary>
        public static string LE2_NO_OccupyStatus {
            get {
                return ResourceManager.GetString("LE2_NO_OccupyStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entspr. Rückblockabschnitt nicht besetzt oder Gleisabschnitt nicht frei. ähnelt.
        /// </summary>
        public static string LE2_NO_OccupyStatus_Help {
            get {
                return ResourceManager.GetString("LE2_NO_OccupyStatus_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LEA2 nicht möglich. Ansteuerung Signal im Wortinhalt nicht angekommen. ähnelt.
        /// </summary>
        public static string LE2_NO_SIGNAL {
            get {
                return ResourceManager.GetString("LE2_NO_SIGNAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansteuerung Signal im Wortinhalt nicht angekommen. ähnelt.
        /// </summary>
        public static string LE2_NO_SIGNAL_Help {
            get {
                return ResourceManager.GetString("LE2_NO_SIGNAL_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LEA2 nicht möglich. Die zugeordnete Weiche liegt im Wechselstromlaufplan. Ansteuerung ist nicht im Wortinhalt angekommen. ähnelt.
        /// </summary>
        public static string LE2_NO_WLS {
            get {
                return ResourceManager.GetString("LE2_NO_WLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die zugeordnete Weiche liegt im Wechselstromlaufplan. Ansteuerung ist nicht im Wortinhalt angekommen. ähnelt.
        /// </summary>
        public static string LE2_NO_WLS_Help {
            get {
                return ResourceManager.GetString("LE2_NO_WLS_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Operation wird erst implementiert, wenn es nötig ist... ähnelt.
        /// </summary>
        public static string NOT_IMPLEMENTED_YET {
            get {
                return ResourceManager.GetString("NOT_IMPLEMENTED_YET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Operation wird erst implementiert, wenn es nötig ist... ähnelt.
        /// </summary>
        public static string NOT_IMPLEMENTED_YET_Help {
            get {
                return ResourceManager.GetString("NOT_IMPLEMENTED_YET_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die für den Rückblock am Signal einzubringende Freigabe fehlt. ähnelt.
        /// </summary>
        public static string RB_RueckblockBedingungFehlt {
            get {
                return ResourceManager.GetString("RB_RueckblockBedingungFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die für den Rückblock am Signal (Soll meinen ZN) einzubringende Freigabe fehlt. ähnelt.
        /// </summary>
        public static string RB_RueckblockBedingungFehlt_Help {
            get {
                return ResourceManager.GetString("RB_RueckblockBedingungFehlt_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Befehlswort ist innerhalb eines Gruppenbedienbefehlswortes nicht erlaubt. ähnelt.
        /// </summary>
        public static string SE_WRONG_CMD {
            get {
                return ResourceManager.GetString("SE_WRONG_CMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Befehlswort ist innerhalb eines Gruppenbedienbefehlswortes nicht erlaubt. ähnelt.
        /// </summary>
        public static string SE_WRONG_CMD_Help {
            get {
                return ResourceManager.GetString("SE_WRONG_CMD_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EE nicht möglich. ESTW-Signal im Start- oder Rangierflankenschutzbereich. ähnelt.
        /// </summary>
        public static string SS_NOT_IN_HALT {
            get {
                return ResourceManager.GetString("SS_NOT_IN_HALT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW-Signal im Start- oder Rangierflankenschutzbereich. ähnelt.
        /// </summary>
        public static string SS_NOT_IN_HALT_Help {
            get {
                return ResourceManager.GetString("SS_NOT_IN_HALT_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsche Befehlswort verwendet. ähnelt.
        /// </summary>
        public static string SS_WRONG_CMD {
            get {
                return ResourceManager.GetString("SS_WRONG_CMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsches Befehlswort verwendet. ähnelt.
        /// </summary>
        public static string SS_WRONG_CMD_Help {
            get {
                return ResourceManager.GetString("SS_WRONG_CMD_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Überwachung der Teilfahrstraße. ähnelt.
        /// </summary>
        public static string THUMWTeilfahrstrNichtUeberwacht {
            get {
                return ResourceManager.GetString("THUMWTeilfahrstrNichtUeberwacht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die THU nicht möglich. Signal ist gestört. ähnelt.
        /// </summary>
        public static string THUSignalGestoert {
            get {
                return ResourceManager.GetString("THUSignalGestoert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die THU nicht möglich. Überwachung einer vorhergehenden Fahrstraße ist noch nicht vorhanden. ähnelt.
        /// </summary>
        public static string THUUeberwachungFehlt {
            get {
                return ResourceManager.GetString("THUUeberwachungFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die THU nicht möglich. Zustimmung für die angeforderte Aktion liegt nicht vor. ähnelt.
        /// </summary>
        public static string THUZustimmungFehlt {
            get {
                return ResourceManager.GetString("THUZustimmungFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung an BUE nicht möglich (BUE besetzt). ähnelt.
        /// </summary>
        public static string UA_BUE_Is_Besetzt {
            get {
                return ResourceManager.GetString("UA_BUE_Is_Besetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW-element BUE ist besetzt gemeldet, es kann keine Einstellung mit dem Wort UA einfliessen. ähnelt.
        /// </summary>
        public static string UA_BUE_Is_Besetzt_Help {
            get {
                return ResourceManager.GetString("UA_BUE_Is_Besetzt_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung an BUE nicht möglich (Dauereinschaltung in der Vergangenheit). ähnelt.
        /// </summary>
        public static string UA_Dauereinschaltung {
            get {
                return ResourceManager.GetString("UA_Dauereinschaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW-element BUE im Schwierigkeitszustand, das AW UA für BUE kann nicht verwendet werden. ähnelt.
        /// </summary>
        public static string UA_Dauereinschaltung_Help {
            get {
                return ResourceManager.GetString("UA_Dauereinschaltung_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung an BUE nicht möglich (kein Einschaltgrund vorhanden). ähnelt.
        /// </summary>
        public static string UA_Fahrstrasse {
            get {
                return ResourceManager.GetString("UA_Fahrstrasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW-element BUE: UA für BUE kann nicht verwendet werden, da keine Einschaltung aus der Fahrstrasse oder TFZZ vorliegt. ähnelt.
        /// </summary>
        public static string UA_Fahrstrasse_Help {
            get {
                return ResourceManager.GetString("UA_Fahrstrasse_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung an BUE nicht möglich (unzulällige Bediensituation). ähnelt.
        /// </summary>
        public static string UA_Invalid_BUE_State {
            get {
                return ResourceManager.GetString("UA_Invalid_BUE_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Bediensituation des BUE lässt die Einbringung des UA nicht zu. ähnelt.
        /// </summary>
        public static string UA_Invalid_BUE_State_Help {
            get {
                return ResourceManager.GetString("UA_Invalid_BUE_State_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung an BUE nicht möglich. Einschaltgrund existiert in Gl. 1. ähnelt.
        /// </summary>
        public static string UDA_EinschaltgrundExistGL1 {
            get {
                return ResourceManager.GetString("UDA_EinschaltgrundExistGL1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW Element BUE meldet: Einstellung BUE nicht möglich. Ein Einschaltgrund existiert in Gl. 1. ähnelt.
        /// </summary>
        public static string UDA_EinschaltgrundExistGL1_Help {
            get {
                return ResourceManager.GetString("UDA_EinschaltgrundExistGL1_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung an BUE nicht möglich. Einschaltgrund existiert in Gl. 2. ähnelt.
        /// </summary>
        public static string UDA_EinschaltgrundExistGL2 {
            get {
                return ResourceManager.GetString("UDA_EinschaltgrundExistGL2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW Element BUE meldet: Einstellung BUE nicht möglichEin Einschaltgrund existiert in Gl. 2. ähnelt.
        /// </summary>
        public static string UDA_EinschaltgrundExistGL2_Help {
            get {
                return ResourceManager.GetString("UDA_EinschaltgrundExistGL2_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung an BUE nicht möglich (unzulällige Bediensituation). ähnelt.
        /// </summary>
        public static string UDA_Invalid_BUE_State {
            get {
                return ResourceManager.GetString("UDA_Invalid_BUE_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BUE im unzulässigen Bedienzustand für DA. ähnelt.
        /// </summary>
        public static string UDA_Invalid_BUE_State_Help {
            get {
                return ResourceManager.GetString("UDA_Invalid_BUE_State_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisches Freimelden (UF) aufgrund von BÜ-Bedienungen nicht möglich. Automatisches Auflösen (UA) einer Einschaltung des BÜ liegt nicht vor. ähnelt.
        /// </summary>
        public static string UF_AutomatischFreimelden {
            get {
                return ResourceManager.GetString("UF_AutomatischFreimelden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das BÜ-Summenelement BUE meldet: Automatisches Freimelden (UF) aufgrund von BÜ-Bedienungen nicht möglich. Automatisches Auflösen (UA) einer Einschaltung des BÜ liegt nicht vor. ähnelt.
        /// </summary>
        public static string UF_AutomatischFreimelden_Help {
            get {
                return ResourceManager.GetString("UF_AutomatischFreimelden_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisches Freimelden (UF) im unzulässigen Bedienzustand. ähnelt.
        /// </summary>
        public static string UF_Invalid_BUE_State {
            get {
                return ResourceManager.GetString("UF_Invalid_BUE_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das BÜ-Summenelement BUE meldet: Automatisches Freimelden (UF) im unzulässigen Bedienzustand. ähnelt.
        /// </summary>
        public static string UF_Invalid_BUE_State_Help {
            get {
                return ResourceManager.GetString("UF_Invalid_BUE_State_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Horizontalaufhebung am BUE nicht möglich (BUE im Dauereinschaltungs Zustand). ähnelt.
        /// </summary>
        public static string UHA_Dauereinschaltung {
            get {
                return ResourceManager.GetString("UHA_Dauereinschaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW-element BUE ist im Dauereingeschalten Zustand, das AW UHA kann nicht angenommen werden. ähnelt.
        /// </summary>
        public static string UHA_Dauereinschaltung_Help {
            get {
                return ResourceManager.GetString("UHA_Dauereinschaltung_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Horizontalaufhebung am BUE nicht möglich. ähnelt.
        /// </summary>
        public static string UHA_Fahrstr_Exist {
            get {
                return ResourceManager.GetString("UHA_Fahrstr_Exist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW-element BUE: UHA für BÜ nicht Roadmöglich. Fahrstraße liegt vor, und andere TFZZ-Einschaltung kann nicht aufgehoben werden. ähnelt.
        /// </summary>
        public static string UHA_Fahrstr_Exist_Help {
            get {
                return ResourceManager.GetString("UHA_Fahrstr_Exist_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Horizontalaufhebung am BUE nicht möglich. ähnelt.
        /// </summary>
        public static string UHA_Invalid_BUE_State {
            get {
                return ResourceManager.GetString("UHA_Invalid_BUE_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW-element BUE: UHA für BÜ nicht möglich, da BÜ nicht im Zustand zum aufheben der Einschaltung ist. ähnelt.
        /// </summary>
        public static string UHA_Invalid_BUE_State_Help {
            get {
                return ResourceManager.GetString("UHA_Invalid_BUE_State_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Horizontalaufhebung an BUE nicht möglich (unzulällige Bediensituation). ähnelt.
        /// </summary>
        public static string UHF_Invalid_BUE_State {
            get {
                return ResourceManager.GetString("UHF_Invalid_BUE_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW Element BUE: UHF nicht möglich. BUE im unzulässigen Bedienzustand für UHF. ähnelt.
        /// </summary>
        public static string UHF_Invalid_BUE_State_Help {
            get {
                return ResourceManager.GetString("UHF_Invalid_BUE_State_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannter Fehler. ähnelt.
        /// </summary>
        public static string Unknown_Error {
            get {
                return ResourceManager.GetString("Unknown_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine weitere Informatioen verfügbar. ähnelt.
        /// </summary>
        public static string Unknown_Help {
            get {
                return ResourceManager.GetString("Unknown_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VEA nicht möglich. Entsprechender Rückblockabschnitt nicht besetzt. ähnelt.
        /// </summary>
        public static string VE1_NO_ANRUECK_OCCUPIED {
            get {
                return ResourceManager.GetString("VE1_NO_ANRUECK_OCCUPIED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entsprechender Rückblockabschnitt nicht besetzt. ähnelt.
        /// </summary>
        public static string VE1_NO_ANRUECK_OCCUPIED_Help {
            get {
                return ResourceManager.GetString("VE1_NO_ANRUECK_OCCUPIED_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VEA nicht möglich. Intern die Einbringung fehlt. ähnelt.
        /// </summary>
        public static string VE1_NO_FUEM {
            get {
                return ResourceManager.GetString("VE1_NO_FUEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ESTW Element meldet: VEA nicht möglich. Die FÜM (F) Einbringung fehlt. ähnelt.
        /// </summary>
        public static string VE1_NO_FUEM_Help {
            get {
                return ResourceManager.GetString("VE1_NO_FUEM_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VEA nicht möglich. Entsprechender Gleisabschnitt nicht besetzt. ähnelt.
        /// </summary>
        public static string VE1_NO_HALT {
            get {
                return ResourceManager.GetString("VE1_NO_HALT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entsprechender Gleisabschnitt nicht besetzt. ähnelt.
        /// </summary>
        public static string VE1_NO_HALT_Help {
            get {
                return ResourceManager.GetString("VE1_NO_HALT_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VEA nicht möglich. Ansteuerung Signal im Wortinhalt nicht angekommen. ähnelt.
        /// </summary>
        public static string VE1_NO_SIGNAL {
            get {
                return ResourceManager.GetString("VE1_NO_SIGNAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansteuerung Signal im Wortinhalt nicht angekommen. ähnelt.
        /// </summary>
        public static string VE1_NO_SIGNAL_Help {
            get {
                return ResourceManager.GetString("VE1_NO_SIGNAL_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VEA nicht möglich. Die zugeordnete Weiche liegt im Wechselstromlaufplan. Ansteuerung ist nicht im Wortinhalt angekommen. ähnelt.
        /// </summary>
        public static string VE1_NO_WLS {
            get {
                return ResourceManager.GetString("VE1_NO_WLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die zugeordnete Weiche liegt im Wechselstromlaufplan. Ansteuerung ist nicht im Wortinhalt angekommen. ähnelt.
        /// </summary>
        public static string VE1_NO_WLS_Help {
            get {
                return ResourceManager.GetString("VE1_NO_WLS_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VEA2 nicht möglich. Rückblockabschnitt nicht besetzt oder Gleisabschnitt nicht frei. ähnelt.
        /// </summary>
        public static string VE2_NO_OccupyStatus {
            get {
                return ResourceManager.GetString("VE2_NO_OccupyStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entspr. Rückblockabschnitt nicht besetzt oder Gleisabschnitt nicht frei. ähnelt.
        /// </summary>
        public static string VE2_NO_OccupyStatus_Help {
            get {
                return ResourceManager.GetString("VE2_NO_OccupyStatus_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VEA2 nicht möglich. Ansteuerung Signal im Wortinhalt nicht angekommen. ähnelt.
        /// </summary>
        public static string VE2_NO_SIGNAL {
            get {
                return ResourceManager.GetString("VE2_NO_SIGNAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansteuerung Signal im Wortinhalt nicht angekommen. ähnelt.
        /// </summary>
        public static string VE2_NO_SIGNAL_Help {
            get {
                return ResourceManager.GetString("VE2_NO_SIGNAL_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VEA2 nicht möglich. Die zugeordnete Weiche liegt im Wechselstromlaufplan. Ansteuerung ist im Wortinhalt nicht angekommen. ähnelt.
        /// </summary>
        public static string VE2_NO_WLS {
            get {
                return ResourceManager.GetString("VE2_NO_WLS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die zugeordnete Weiche liegt im Wechselstromlaufplan. Ansteuerung ist im Wortinhalt nicht angekommen. ähnelt.
        /// </summary>
        public static string VE2_NO_WLS_Help {
            get {
                return ResourceManager.GetString("VE2_NO_WLS_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung abgebrochen. Bitte erneut prüfen. ähnelt.
        /// </summary>
        public static string VQAbbruchBildpruefung {
            get {
                return ResourceManager.GetString("VQAbbruchBildpruefung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Bedienung wird abgebrochen. Bitte nochmal bedienen. ähnelt.
        /// </summary>
        public static string VQAbbruchESTW {
            get {
                return ResourceManager.GetString("VQAbbruchESTW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe abgewiesen ähnelt.
        /// </summary>
        public static string VQAbgewiesen {
            get {
                return ResourceManager.GetString("VQAbgewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienfunktion nicht bekannt ähnelt.
        /// </summary>
        public static string VQBedienfunktionUnbekannt {
            get {
                return ResourceManager.GetString("VQBedienfunktionUnbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienung wird abgebrochen ähnelt.
        /// </summary>
        public static string VQBedienungAbgebrochen {
            get {
                return ResourceManager.GetString("VQBedienungAbgebrochen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienungsziel unzulässig. ähnelt.
        /// </summary>
        public static string VQBedienungszielUnzulaessig {
            get {
                return ResourceManager.GetString("VQBedienungszielUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienung unzulässig ähnelt.
        /// </summary>
        public static string VQBedienungUnzulaessig {
            get {
                return ResourceManager.GetString("VQBedienungUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienung fehlerhaft ähnelt.
        /// </summary>
        public static string VQBERUBedienungFehlerhaft {
            get {
                return ResourceManager.GetString("VQBERUBedienungFehlerhaft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienung unbekannt ähnelt.
        /// </summary>
        public static string VQBERUBedienungUnbekannt {
            get {
                return ResourceManager.GetString("VQBERUBedienungUnbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienung zu lang ähnelt.
        /// </summary>
        public static string VQBERUBedienungZuLang {
            get {
                return ResourceManager.GetString("VQBERUBedienungZuLang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der eingestellte Durchrutschweg der Fahrstraße enthält keinen Wechselstrommelder. ähnelt.
        /// </summary>
        public static string VQBERUDWegFehlt {
            get {
                return ResourceManager.GetString("VQBERUDWegFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das angeforderte Element darf für Zwecke der BERU nach FSO nicht verwendet werden. ähnelt.
        /// </summary>
        public static string VQBERUElementNichtVorhanden {
            get {
                return ResourceManager.GetString("VQBERUElementNichtVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingestellte Fahrstraße enthält keinen Wechselstrommelder. ähnelt.
        /// </summary>
        public static string VQBERUFahrstrasseFehlt {
            get {
                return ResourceManager.GetString("VQBERUFahrstrasseFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe Bezeichnung zu lang ähnelt.
        /// </summary>
        public static string VQBezeichnungZuLang {
            get {
                return ResourceManager.GetString("VQBezeichnungZuLang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bildfelderinhalt unzulässig ähnelt.
        /// </summary>
        public static string VQBildartUnzulaessig {
            get {
                return ResourceManager.GetString("VQBildartUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bildname unzulässig ähnelt.
        /// </summary>
        public static string VQBildnameUnzulaessig {
            get {
                return ResourceManager.GetString("VQBildnameUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bildnummer falsch ähnelt.
        /// </summary>
        public static string VQBildnummerFalsch {
            get {
                return ResourceManager.GetString("VQBildnummerFalsch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bildnummer unzulässig ähnelt.
        /// </summary>
        public static string VQBildnummerUnzulaessig {
            get {
                return ResourceManager.GetString("VQBildnummerUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Bildpr&uuml;fung war erfolgreich ähnelt.
        /// </summary>
        public static string VQBildpruefungErfolgreich {
            get {
                return ResourceManager.GetString("VQBildpruefungErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bildprüfung fehlerhaft ähnelt.
        /// </summary>
        public static string VQBildpruefungFehlerhaft {
            get {
                return ResourceManager.GetString("VQBildpruefungFehlerhaft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die negativ ähnelt.
        /// </summary>
        public static string VQBildumschaltungNegativ {
            get {
                return ResourceManager.GetString("VQBildumschaltungNegativ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die unvollständig ähnelt.
        /// </summary>
        public static string VQBildumschaltungUnvollstaendig {
            get {
                return ResourceManager.GetString("VQBildumschaltungUnvollstaendig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Drucken ähnelt.
        /// </summary>
        public static string VQDruckerGestoert {
            get {
                return ResourceManager.GetString("VQDruckerGestoert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabefehler Bildumschaltung ähnelt.
        /// </summary>
        public static string VQEingabefehlerBildumschaltung {
            get {
                return ResourceManager.GetString("VQEingabefehlerBildumschaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Einbringen ist unvollständig, Abschluss des erstellen Dokuments zu früh. Bitte noch die restlichen Bedienschritte durchfuehren ähnelt.
        /// </summary>
        public static string VQEingabeUnvollstAbschlussZuFrueh {
            get {
                return ResourceManager.GetString("VQEingabeUnvollstAbschlussZuFrueh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe Holt ab - unvollständig ähnelt.
        /// </summary>
        public static string VQEingabeUnvollstaendig {
            get {
                return ResourceManager.GetString("VQEingabeUnvollstaendig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe Bezeichnung zu lang für Zielleitstelle ähnelt.
        /// </summary>
        public static string VQEingabeZuLangFuerZL {
            get {
                return ResourceManager.GetString("VQEingabeZuLangFuerZL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe Empfangs-EK-Adresse fehlt ähnelt.
        /// </summary>
        public static string VQEKAEingabeFehlt {
            get {
                return ResourceManager.GetString("VQEKAEingabeFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei den eingestellten Einstellmitteln sind noch Auftragseingaben aufgeschaltet, die erst weitergeleitet werden, wenn alle Einstellmittel in Anfangslage sind.  ähnelt.
        /// </summary>
        public static string VQEKANichtLeer {
            get {
                return ResourceManager.GetString("VQEKANichtLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienung unzulässig. ähnelt.
        /// </summary>
        public static string VQESTWBedienungUnbekannt {
            get {
                return ResourceManager.GetString("VQESTWBedienungUnbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UK-Bedingungen nicht erfüllt ähnelt.
        /// </summary>
        public static string VQESTWKFFehlt {
            get {
                return ResourceManager.GetString("VQESTWKFFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transaktionssituation unklar. ähnelt.
        /// </summary>
        public static string VQESTWUnklar {
            get {
                return ResourceManager.GetString("VQESTWUnklar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeitung läuft noch. Versuchen Sie es in einigen Minuten erneut. ähnelt.
        /// </summary>
        public static string VQESTWVerarbeitungLaeuftNoch {
            get {
                return ResourceManager.GetString("VQESTWVerarbeitungLaeuftNoch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienablauf nicht oder nicht in der zulässigen Zeit erkannt ähnelt.
        /// </summary>
        public static string VQESTWZeitueberwachungUeberschritten {
            get {
                return ResourceManager.GetString("VQESTWZeitueberwachungUeberschritten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrstraße ohne DWeg. ähnelt.
        /// </summary>
        public static string VQFahrstrasseOhneDWeg {
            get {
                return ResourceManager.GetString("VQFahrstrasseOhneDWeg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falscher Bedienschritt. ähnelt.
        /// </summary>
        public static string VQFalscherBedienschritt {
            get {
                return ResourceManager.GetString("VQFalscherBedienschritt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstes Feld der neuen Fahrstraße wählen (Anfang). ähnelt.
        /// </summary>
        public static string VQGleisfeldWaehlen {
            get {
                return ResourceManager.GetString("VQGleisfeldWaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Merkschilder vorhanden. ähnelt.
        /// </summary>
        public static string VQKeineMerkschilderVorhanden {
            get {
                return ResourceManager.GetString("VQKeineMerkschilderVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KF1-Bedienung wird ausgewertet. ähnelt.
        /// </summary>
        public static string VQKF1Bedienen {
            get {
                return ResourceManager.GetString("VQKF1Bedienen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Taste KF1 wird betätigt. Taste etwas länger drücken, bis Bestätigung. ähnelt.
        /// </summary>
        public static string VQKF1BedienenZuSchnell {
            get {
                return ResourceManager.GetString("VQKF1BedienenZuSchnell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KF2-Bedienung wird ausgewertet. ähnelt.
        /// </summary>
        public static string VQKF2Bedienen {
            get {
                return ResourceManager.GetString("VQKF2Bedienen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Koordinierungstaste (KF 2) nicht oder zu kurz betätigt. ähnelt.
        /// </summary>
        public static string VQKF2NichtBetaetigt {
            get {
                return ResourceManager.GetString("VQKF2NichtBetaetigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KF3-Bedienung wird ausgewertet. ähnelt.
        /// </summary>
        public static string VQKFBedienen {
            get {
                return ResourceManager.GetString("VQKFBedienen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Koordinierungstaste (KF 3) nicht oder zu kurz betätigt. ähnelt.
        /// </summary>
        public static string VQKFLaengerDruecken {
            get {
                return ResourceManager.GetString("VQKFLaengerDruecken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KF2 ist leer. ähnelt.
        /// </summary>
        public static string VQKFLeer {
            get {
                return ResourceManager.GetString("VQKFLeer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslösung mit Zählung in die Lichtabhängigkeit ist nicht zulässig. ähnelt.
        /// </summary>
        public static string VQKFMitZaehlung {
            get {
                return ResourceManager.GetString("VQKFMitZaehlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KF3-Auslösung nicht gestattet, da Ausschaltkontakte geöffnet sind. Taste entriegeln und BSeinzelt. gefordert werden. ähnelt.
        /// </summary>
        public static string VQKFMITZaehlungStoerungsbuch {
            get {
                return ResourceManager.GetString("VQKFMITZaehlungStoerungsbuch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslösung mit Zählung in die Lichtabh. ist nicht zulässig. ähnelt.
        /// </summary>
        public static string VQKFNichtErlaubt {
            get {
                return ResourceManager.GetString("VQKFNichtErlaubt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Taste KF3 nur mit Lupe bedienbar ähnelt.
        /// </summary>
        public static string VQKFNurMitLupeBerue {
            get {
                return ResourceManager.GetString("VQKFNurMitLupeBerue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslösung ohne Zählung. ähnelt.
        /// </summary>
        public static string VQKFOhneZaehlung {
            get {
                return ResourceManager.GetString("VQKFOhneZaehlung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Taste KF3 bedienen ähnelt.
        /// </summary>
        public static string VQKFTasteBedienen {
            get {
                return ResourceManager.GetString("VQKFTasteBedienen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Taste KF3 Taste gestört. ähnelt.
        /// </summary>
        public static string VQKFTastenstoerung {
            get {
                return ResourceManager.GetString("VQKFTastenstoerung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die nicht im Leitstellenbetrieb zulässige ESTW-Bedienung. ähnelt.
        /// </summary>
        public static string VQKFUnzulaessig {
            get {
                return ResourceManager.GetString("VQKFUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KF3-Bedienung Zustand von B-Spannung überwachen. ähnelt.
        /// </summary>
        public static string VQKFZustandPruefen {
            get {
                return ResourceManager.GetString("VQKFZustandPruefen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeichenfolge wird in Wartestellung  gebracht, da Fahrstraße auf der Lupe bereits vorhanden. ähnelt.
        /// </summary>
        public static string VQLupeFahrstrasseFehlt {
            get {
                return ResourceManager.GetString("VQLupeFahrstrasseFehlt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienung am Lupenbild nicht möglich, zuerst Fahrstraße auf Lupe einstellen. ähnelt.
        /// </summary>
        public static string VQLupenbildelementNichtVorhanden {
            get {
                return ResourceManager.GetString("VQLupenbildelementNichtVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte erst Prüfung oder Eingabe mit Verarbeiten abschließen. ähnelt.
        /// </summary>
        public static string VQMitVerarbeitenAbschliessen {
            get {
                return ResourceManager.GetString("VQMitVerarbeitenAbschliessen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der anzuzeigenden Monitorbilder unzulässig ähnelt.
        /// </summary>
        public static string VQMonitorAnzahlUnzulaessig {
            get {
                return ResourceManager.GetString("VQMonitorAnzahlUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monitornummer (n) eingeben ähnelt.
        /// </summary>
        public static string VQMonitorNummerEingeben {
            get {
                return ResourceManager.GetString("VQMonitorNummerEingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monitornummer unzulässig ähnelt.
        /// </summary>
        public static string VQMonitorNummerUnzulaessig {
            get {
                return ResourceManager.GetString("VQMonitorNummerUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die negative ESTW-Quittung. ähnelt.
        /// </summary>
        public static string VQNegativeESTWQuittung {
            get {
                return ResourceManager.GetString("VQNegativeESTWQuittung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string VQNein {
            get {
                return ResourceManager.GetString("VQNein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein: Bedienung nicht zulässig ähnelt.
        /// </summary>
        public static string VQNeinBedienungNichtZulaessig {
            get {
                return ResourceManager.GetString("VQNeinBedienungNichtZulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein: Element unbekannt. ähnelt.
        /// </summary>
        public static string VQNeinElementUnbekannt {
            get {
                return ResourceManager.GetString("VQNeinElementUnbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein: Fahrstraße unbekannt. ähnelt.
        /// </summary>
        public static string VQNeinFahrstrasseUnbekannt {
            get {
                return ResourceManager.GetString("VQNeinFahrstrasseUnbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein: Startsignal unbekannt. ähnelt.
        /// </summary>
        public static string VQNeinStartsignalUnbekannt {
            get {
                return ResourceManager.GetString("VQNeinStartsignalUnbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein: Zielsignal unbekannt. ähnelt.
        /// </summary>
        public static string VQNeinZielsignalUnbekannt {
            get {
                return ResourceManager.GetString("VQNeinZielsignalUnbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht erlaubt. ähnelt.
        /// </summary>
        public static string VQNichtErlaubt {
            get {
                return ResourceManager.GetString("VQNichtErlaubt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ersetz. Startsignal nur auf Gleisfelder erlaubt, gewähltes Feld nicht erlaubt. ähnelt.
        /// </summary>
        public static string VQNurGleisfeldErlaubt {
            get {
                return ResourceManager.GetString("VQNurGleisfeldErlaubt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf diesem Feld ist kein RT erlaubt. ähnelt.
        /// </summary>
        public static string VQNurRTErlaubt {
            get {
                return ResourceManager.GetString("VQNurRTErlaubt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf diesem Feld ist keine RT- oder ein UF-lage erlaubt. ähnelt.
        /// </summary>
        public static string VQNurRTOderUmfahrfeldErlaubt {
            get {
                return ResourceManager.GetString("VQNurRTOderUmfahrfeldErlaubt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf diesem Feld ist kein ZT erlaubt. ähnelt.
        /// </summary>
        public static string VQNurZTErlaubt {
            get {
                return ResourceManager.GetString("VQNurZTErlaubt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf diesem Feld ist keine ZT- - oder ein UF- lage erlaubt. ähnelt.
        /// </summary>
        public static string VQNurZTOderUmfahrfeldErlaubt {
            get {
                return ResourceManager.GetString("VQNurZTOderUmfahrfeldErlaubt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf diesem Feld ist nur eine Zugstraße erlaubt. Die hochrangigie Bedienung wurde ausgeführt. ähnelt.
        /// </summary>
        public static string VQNurZugstrassenKeineUmfahrstrassen {
            get {
                return ResourceManager.GetString("VQNurZugstrassenKeineUmfahrstrassen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung abgeschlossen ähnelt.
        /// </summary>
        public static string VQPruefungAbgeschlossen {
            get {
                return ResourceManager.GetString("VQPruefungAbgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie das zum roten Start und zum Signal gehörende Fahrweg-Feld aus. ähnelt.
        /// </summary>
        public static string VQRTFeldWaehlen {
            get {
                return ResourceManager.GetString("VQRTFeldWaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie das zum roten Start und zum Signal gehörende Fahrweg- oder Umfahr-Feld aus. ähnelt.
        /// </summary>
        public static string VQRTOderUmfahrfeldWaehlen {
            get {
                return ResourceManager.GetString("VQRTOderUmfahrfeldWaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Testbildprüfung erfolgreich ähnelt.
        /// </summary>
        public static string VQTestbildpruefungErfolgreich {
            get {
                return ResourceManager.GetString("VQTestbildpruefungErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeiten unzulässig ähnelt.
        /// </summary>
        public static string VQVerarbeitenUnzulaessig {
            get {
                return ResourceManager.GetString("VQVerarbeitenUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeitung läuft ähnelt.
        /// </summary>
        public static string VQVerarbeitungLaeuft {
            get {
                return ResourceManager.GetString("VQVerarbeitungLaeuft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitablauf für KF1-Anforderung ähnelt.
        /// </summary>
        public static string VQZeitablaufFuerKF1Anforderung {
            get {
                return ResourceManager.GetString("VQZeitablaufFuerKF1Anforderung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KF-Zustand nicht (rechtzeitig) überprüfbar. ähnelt.
        /// </summary>
        public static string VQZeitablaufFuerKFZustand {
            get {
                return ResourceManager.GetString("VQZeitablaufFuerKFZustand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zielbedienung unzulässig ähnelt.
        /// </summary>
        public static string VQZielbedienungUnzulaessig {
            get {
                return ResourceManager.GetString("VQZielbedienungUnzulaessig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zielsignal unbekannt ähnelt.
        /// </summary>
        public static string VQZielsignalUnbekannt {
            get {
                return ResourceManager.GetString("VQZielsignalUnbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie das zum zeitweisen Ziel und zum Signal gehörende Fahrweg-Feld aus. ähnelt.
        /// </summary>
        public static string VQZTFeldWaehlen {
            get {
                return ResourceManager.GetString("VQZTFeldWaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie das zum zeitweisen bzw. roten Ziel und zum Signal gehörende Fahrweg-Feld aus. ähnelt.
        /// </summary>
        public static string VQZTOderRTFeldBedienen {
            get {
                return ResourceManager.GetString("VQZTOderRTFeldBedienen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie das zum zeitweisen Ziel und zum Signal gehörende Fahrweg- oder Umfahr-Feld aus. ähnelt.
        /// </summary>
        public static string VQZTOderUmfahrfeldwaehlen {
            get {
                return ResourceManager.GetString("VQZTOderUmfahrfeldwaehlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weichenbezeichnung und Soll-Lage nicht erkannt worden ähnelt.
        /// </summary>
        public static string WHU_NoOccupyState {
            get {
                return ResourceManager.GetString("WHU_NoOccupyState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WHU nicht möglich. Es können keine Weichen unter Grenzwert umgestellt werden. ähnelt.
        /// </summary>
        public static string WHU_NoOccupyState_Help {
            get {
                return ResourceManager.GetString("WHU_NoOccupyState_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ersatzsignal führt Halt: Kennlichtweiche. ähnelt.
        /// </summary>
        public static string WLE_NO_ErsatzSignal_Halt {
            get {
                return ResourceManager.GetString("WLE_NO_ErsatzSignal_Halt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Ersatzsignal führt nicht das Lichtbild? ähnelt.
        /// </summary>
        public static string WLE_NO_ErsatzSignal_Halt_Help {
            get {
                return ResourceManager.GetString("WLE_NO_ErsatzSignal_Halt_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FF-Signal führt Halt: Kennlichtweiche. ähnelt.
        /// </summary>
        public static string WLE_NO_FFSignal_Halt {
            get {
                return ResourceManager.GetString("WLE_NO_FFSignal_Halt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das FFSignal führt nicht das Lichtbild oder Signalzustand nicht angekommen? ähnelt.
        /// </summary>
        public static string WLE_NO_FFSignal_Halt_Help {
            get {
                return ResourceManager.GetString("WLE_NO_FFSignal_Halt_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorsichtseinstellung undefniert ähnelt.
        /// </summary>
        public static string WLE_NO_VorsichtSignal_Halt {
            get {
                return ResourceManager.GetString("WLE_NO_VorsichtSignal_Halt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Informationen sollen aus der WLAN Sicht in das ESTW überstellt werden? ähnelt.
        /// </summary>
        public static string WLE_NO_VorsichtSignal_Halt_Help {
            get {
                return ResourceManager.GetString("WLE_NO_VorsichtSignal_Halt_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZN-Anb nicht möglich. Das Anbietefeld fehlt (Feldkennzeichen ZZ). ähnelt.
        /// </summary>
        public static string ZN_ANB_NO_ANBIETEFELD {
            get {
                return ResourceManager.GetString("ZN_ANB_NO_ANBIETEFELD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Anbietefeld ist kein Hilfsbedienfeld, ein Signalanzeiger, oder ein Anbietefeld (Feldkennzeichen ZZ) vor dem Anzeiger. ähnelt.
        /// </summary>
        public static string ZN_ANB_NO_ANBIETEFELD_Help {
            get {
                return ResourceManager.GetString("ZN_ANB_NO_ANBIETEFELD_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZN-EIN nicht möglich. Das Befehlswort wurde auf einen falschen Anzeiger verwendet. ähnelt.
        /// </summary>
        public static string ZN_EIN_NO_ZNFIELD {
            get {
                return ResourceManager.GetString("ZN_EIN_NO_ZNFIELD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Befehlswort ZN-EIN ist für Zugnummernanzeiger gedacht, der Anzeiger war vom Typ Signalanzeiger. ähnelt.
        /// </summary>
        public static string ZN_EIN_NO_ZNFIELD_Help {
            get {
                return ResourceManager.GetString("ZN_EIN_NO_ZNFIELD_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZN-EIN nicht möglich. Die Zugnummer fehlt (Parameter ext. Art 53). ähnelt.
        /// </summary>
        public static string ZN_EIN_NO_ZNNR {
            get {
                return ResourceManager.GetString("ZN_EIN_NO_ZNNR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Parameter ext. Art 53 von ZN-EIN muss von folgendem Zeichensatz gefüllt sein: ' ', '-', '0'-'9', 'A'-'Z' und 'a'-'z'. ähnelt.
        /// </summary>
        public static string ZN_EIN_NO_ZNNR_Help {
            get {
                return ResourceManager.GetString("ZN_EIN_NO_ZNNR_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZN-EIN nicht möglich. Die Zugnummer ist bereits vorhanden. ähnelt.
        /// </summary>
        public static string ZN_ZNR_EXISTIERT_BEREITS {
            get {
                return ResourceManager.GetString("ZN_ZNR_EXISTIERT_BEREITS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die gewünschte Zugnummer ist bereits eingestellt. ähnelt.
        /// </summary>
        public static string ZN_ZNR_EXISTIERT_BEREITS_Help {
            get {
                return ResourceManager.GetString("ZN_ZNR_EXISTIERT_BEREITS_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die einzubringende Zugnummer kann nicht auf einem ZN Feld eingestellt werden. ähnelt.
        /// </summary>
        public static string ZN_ZNR_FELD_LEER {
            get {
                return ResourceManager.GetString("ZN_ZNR_FELD_LEER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die einzubringende Zugnummer kann nicht auf einem ZN Feld eingestellt werden. Das ZN Feld ist hier als freies Feld geplant. ähnelt.
        /// </summary>
        public static string ZN_ZNR_FELD_LEER_Help {
            get {
                return ResourceManager.GetString("ZN_ZNR_FELD_LEER_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zustand Blockgrundstellung nicht angekommen ähnelt.
        /// </summary>
        public static string ZP_BlockBaseState_Help {
            get {
                return ResourceManager.GetString("ZP_BlockBaseState_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blockendstelle ist bereits im Zustand "Ziel". ähnelt.
        /// </summary>
        public static string ZP_NO_BlockBaseState {
            get {
                return ResourceManager.GetString("ZP_NO_BlockBaseState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienhandlung nicht möglich. Benutzer hat intern keine Berechtigung ähnelt.
        /// </summary>
        public static string ZP_NO_PermissionChange {
            get {
                return ResourceManager.GetString("ZP_NO_PermissionChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechtigung für die Blockbedienung an beiden Endpositionen benötigt? ähnelt.
        /// </summary>
        public static string ZP_NO_PermissionChange_Help {
            get {
                return ResourceManager.GetString("ZP_NO_PermissionChange_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EE nicht möglich. Signal ist im bedienbaren Zustand. ähnelt.
        /// </summary>
        public static string ZP_NO_Signalhalt {
            get {
                return ResourceManager.GetString("ZP_NO_Signalhalt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Signal ist im bedienbaren Zustand. ähnelt.
        /// </summary>
        public static string ZP_NO_Signalhalt_Help {
            get {
                return ResourceManager.GetString("ZP_NO_Signalhalt_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EE nicht möglich. Signal ist im bedienbaren Zustand. ähnelt.
        /// </summary>
        public static string ZP_TrackOccupied {
            get {
                return ResourceManager.GetString("ZP_TrackOccupied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blockbedienung nicht möglich, einer der erforderlichen Freimelder (ggf. am anderen Blockende) ist besetzt. ähnelt.
        /// </summary>
        public static string ZP_TrackOccupied_Help {
            get {
                return ResourceManager.GetString("ZP_TrackOccupied_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienhandlung nicht möglich. Berechtigung existiert bereits ähnelt.
        /// </summary>
        public static string ZPR_ChangePositionProtection {
            get {
                return ResourceManager.GetString("ZPR_ChangePositionProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechtigung für die Blockbedienung an diesem Blockende ist bereits vorhanden. ähnelt.
        /// </summary>
        public static string ZPR_ChangePositionProtection_Help {
            get {
                return ResourceManager.GetString("ZPR_ChangePositionProtection_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechtigung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPR_DirectionsChangeDriveProtection {
            get {
                return ResourceManager.GetString("ZPR_DirectionsChangeDriveProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es besteht an einem anderen Blockende noch ein Fahrbegriff, eine Blockung läuft (ELE 210) oder eine Richtungsbereitstellung. ähnelt.
        /// </summary>
        public static string ZPR_DirectionsChangeDriveProtection_Help {
            get {
                return ResourceManager.GetString("ZPR_DirectionsChangeDriveProtection_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienhandlung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPR_ElokDriveProtection {
            get {
                return ResourceManager.GetString("ZPR_ElokDriveProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrzeugbewegung oder Rangierfahrt vor Signal hängt. ähnelt.
        /// </summary>
        public static string ZPR_ElokDriveProtection_Help {
            get {
                return ResourceManager.GetString("ZPR_ElokDriveProtection_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienhandlung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPR_InUndefinedState {
            get {
                return ResourceManager.GetString("ZPR_InUndefinedState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Blockzustand ist im Diagnosebetrieb unklar. ähnelt.
        /// </summary>
        public static string ZPR_InUndefinedState_Help {
            get {
                return ResourceManager.GetString("ZPR_InUndefinedState_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienhandlung nicht möglich. Diagnosebetrieb ist nicht aktiv ähnelt.
        /// </summary>
        public static string ZPR_No_Permission {
            get {
                return ResourceManager.GetString("ZPR_No_Permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Diagnosebetrieb können nur die Punkte 3, 4, 5 ,6 bedient werden. Dieser ist allerdings nicht aktiv. ähnelt.
        /// </summary>
        public static string ZPR_No_Permission_Help {
            get {
                return ResourceManager.GetString("ZPR_No_Permission_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienhandlung nicht möglich. Keine Start-Berechtigung ähnelt.
        /// </summary>
        public static string ZPR_NO_Start_Allowed {
            get {
                return ResourceManager.GetString("ZPR_NO_Start_Allowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist keine Berechtigung für Fahrstraßen mit diesem Punkt als Start vorhanden. ähnelt.
        /// </summary>
        public static string ZPR_NO_Start_Allowed_Help {
            get {
                return ResourceManager.GetString("ZPR_NO_Start_Allowed_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienhandlung nicht möglich. Keine Ziel-Berechtigung ähnelt.
        /// </summary>
        public static string ZPR_NO_Ziel_Allowed {
            get {
                return ResourceManager.GetString("ZPR_NO_Ziel_Allowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist keine Einzelelementbedienberechtigung vorhanden. ähnelt.
        /// </summary>
        public static string ZPR_NO_Ziel_Allowed_Help {
            get {
                return ResourceManager.GetString("ZPR_NO_Ziel_Allowed_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPR nicht möglich. Die angegeben Auflösezeit muss zwischen 20 und 300 Sekunden liegen. ähnelt.
        /// </summary>
        public static string ZPR_NO_Ziel_Aufloesung {
            get {
                return ResourceManager.GetString("ZPR_NO_Ziel_Aufloesung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der mitgeschickte Parameter ist nicht im Gültigkeitsbereich: 20-300 Sekunden. ähnelt.
        /// </summary>
        public static string ZPR_NO_Ziel_Aufloesung_Help {
            get {
                return ResourceManager.GetString("ZPR_NO_Ziel_Aufloesung_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die neues Todesabschlusselement: Signal ist nicht in HP0. ähnelt.
        /// </summary>
        public static string ZPR_SignalNotInHalt {
            get {
                return ResourceManager.GetString("ZPR_SignalNotInHalt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Signal ist nicht in HP0? ähnelt.
        /// </summary>
        public static string ZPR_SignalNotInHalt_Help {
            get {
                return ResourceManager.GetString("ZPR_SignalNotInHalt_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienhandlung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPR_TrackDriveProtection {
            get {
                return ResourceManager.GetString("ZPR_TrackDriveProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPR nicht möglich. Start-/Zielblock existieren nicht oder beschreiben dieselben Gleiselemente mit verschiedenen Start-/Zielpunkten ähnelt.
        /// </summary>
        public static string ZPR_TrackDriveProtection_Help {
            get {
                return ResourceManager.GetString("ZPR_TrackDriveProtection_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPR nicht möglich. Start-/Zieltaste wurde bereits genutzt. ähnelt.
        /// </summary>
        public static string ZPR_Used {
            get {
                return ResourceManager.GetString("ZPR_Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei der Vergabe von ZPR darf die Start-/Zieltaste nur einmal genutzt werden. ähnelt.
        /// </summary>
        public static string ZPR_Used_Help {
            get {
                return ResourceManager.GetString("ZPR_Used_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPZ: Einstellen Freimeldung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPZ_ChangeNotPossible {
            get {
                return ResourceManager.GetString("ZPZ_ChangeNotPossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Zuge des Einstellens der Freimeldung an diesem Gleiselement, konnte die Umstellsteuerung an einer Weiche keine Lichtbildbeeinflussung an einem Signal auslösen. Es wurde deshalb das gesamte Betätigen der Freimeldung abgebrochen. Vermutlich handelt es sich um ein Signal, welches direkt an der als freizumeldenden spitzen Verzweigung der Weiche liegt. ähnelt.
        /// </summary>
        public static string ZPZ_ChangeNotPossible_Help {
            get {
                return ResourceManager.GetString("ZPZ_ChangeNotPossible_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "ZPZ: Berechtigung für diese Blockendstelle nicht möglich ähnelt.
        /// </summary>
        public static string ZPZ_ChangePositionNotPossible {
            get {
                return ResourceManager.GetString("ZPZ_ChangePositionNotPossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die generische Umstellung zur Blockbedienung ist aufgrund nicht besetzter Gleisabschnitte oder nicht durchgestellter Fahrstraßen derzeit nicht möglich. ähnelt.
        /// </summary>
        public static string ZPZ_ChangePositionNotPossible_Help {
            get {
                return ResourceManager.GetString("ZPZ_ChangePositionNotPossible_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "ZPZ: Berechtigung für Blockbedienung existiert bereits ähnelt.
        /// </summary>
        public static string ZPZ_ChangePositionProtection {
            get {
                return ResourceManager.GetString("ZPZ_ChangePositionProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die generische Zeitenblockbedienung ist bereits zuvor eingestellt worden. ähnelt.
        /// </summary>
        public static string ZPZ_ChangePositionProtection_Help {
            get {
                return ResourceManager.GetString("ZPZ_ChangePositionProtection_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPZ: Quittieren der Auflösung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPZ_DependencyGsAufgelegt {
            get {
                return ResourceManager.GetString("ZPZ_DependencyGsAufgelegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Zuge des Quittierens der gezwungenen Auflösung kann das nachfolgende Umstellen der Weiche nicht ausgeführt werden. ähnelt.
        /// </summary>
        public static string ZPZ_DependencyGsAufgelegt_Help {
            get {
                return ResourceManager.GetString("ZPZ_DependencyGsAufgelegt_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die "ZPZ: Weichenumstellung nicht möglich ähnelt.
        /// </summary>
        public static string ZPZ_DependencySwitch {
            get {
                return ResourceManager.GetString("ZPZ_DependencySwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die generische Weichenumstellung ist aufgrund nicht besetzter Gleisabschnitte oder nicht durchgestellter Fahrstraßen derzeit nicht möglich. ähnelt.
        /// </summary>
        public static string ZPZ_DependencySwitch_Help {
            get {
                return ResourceManager.GetString("ZPZ_DependencySwitch_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPZ: Berechtigung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPZ_DirectionsChangeDriveProtection {
            get {
                return ResourceManager.GetString("ZPZ_DirectionsChangeDriveProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es besteht an einem anderen Blockende noch ein Fahrbegriff, eine Blockung läuft (ELE 210) oder eine Richtungsbereitstellung. ähnelt.
        /// </summary>
        public static string ZPZ_DirectionsChangeDriveProtection_Help {
            get {
                return ResourceManager.GetString("ZPZ_DirectionsChangeDriveProtection_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quittierung der Gleisbelegung nicht mehr möglich. ähnelt.
        /// </summary>
        public static string ZPZ_DismissError {
            get {
                return ResourceManager.GetString("ZPZ_DismissError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es steht ein Track dem Einstellen vor. Bevor also ZPZ ausgeführt wird um das Abrücken der Züge zu quittieren muss zuvor erst der Track durch diese AW FA frei gemeldet werden. ähnelt.
        /// </summary>
        public static string ZPZ_DismissError_Help {
            get {
                return ResourceManager.GetString("ZPZ_DismissError_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienhandlung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPZ_ElokDriveProtection {
            get {
                return ResourceManager.GetString("ZPZ_ElokDriveProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrzeugbewegung oder Rangierfahrt vor Signal hängt. ähnelt.
        /// </summary>
        public static string ZPZ_ElokDriveProtection_Help {
            get {
                return ResourceManager.GetString("ZPZ_ElokDriveProtection_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienhandlung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPZ_InUndefinedState {
            get {
                return ResourceManager.GetString("ZPZ_InUndefinedState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Blockzustand ist im Diagnosebetrieb unklar. ähnelt.
        /// </summary>
        public static string ZPZ_InUndefinedState_Help {
            get {
                return ResourceManager.GetString("ZPZ_InUndefinedState_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPZ: Diagnose nicht möglich. Keine Berechtigung vorhanden ähnelt.
        /// </summary>
        public static string ZPZ_No_Permission {
            get {
                return ResourceManager.GetString("ZPZ_No_Permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechtigung für Fahrstraße oder Block bzw. für deren Bedienung nicht im Bedienungssystem vorhanden ähnelt.
        /// </summary>
        public static string ZPZ_No_Permission_Help {
            get {
                return ResourceManager.GetString("ZPZ_No_Permission_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EE nicht möglich. Signal ist im bedienbaren Zustand. ähnelt.
        /// </summary>
        public static string ZPZ_NO_Signalhalt {
            get {
                return ResourceManager.GetString("ZPZ_NO_Signalhalt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Signal ist im bedienbaren Zustand. ähnelt.
        /// </summary>
        public static string ZPZ_NO_Signalhalt_Help {
            get {
                return ResourceManager.GetString("ZPZ_NO_Signalhalt_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPZ: Start Berechtigung setzen nicht möglich. ähnelt.
        /// </summary>
        public static string ZPZ_NO_Start_Allowed {
            get {
                return ResourceManager.GetString("ZPZ_NO_Start_Allowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist keine Berechtigung für Fahrstraßen mit diesem Punkt als Start vorhanden ähnelt.
        /// </summary>
        public static string ZPZ_NO_Start_Allowed_Help {
            get {
                return ResourceManager.GetString("ZPZ_NO_Start_Allowed_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPZ: existierendes einzelnes Ziel Element setzen nicht möglich. Keine Berechtigung ähnelt.
        /// </summary>
        public static string ZPZ_NO_Ziel_Allowed {
            get {
                return ResourceManager.GetString("ZPZ_NO_Ziel_Allowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist keine Einzelelementbedienberechtigung vorhanden. ähnelt.
        /// </summary>
        public static string ZPZ_NO_Ziel_Allowed_Help {
            get {
                return ResourceManager.GetString("ZPZ_NO_Ziel_Allowed_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedienung Stoffanhäufungsbeseitigung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPZ_NO_Ziel_Aufloesung {
            get {
                return ResourceManager.GetString("ZPZ_NO_Ziel_Aufloesung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Parameter einer ausgeführten Blockbedienung ist nicht im Gültigkeitsbereich: 20-300 Sekunden. ähnelt.
        /// </summary>
        public static string ZPZ_NO_Ziel_Aufloesung_Help {
            get {
                return ResourceManager.GetString("ZPZ_NO_Ziel_Aufloesung_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPZ: Einstellen besetzter Freimeldung nicht möglich. Gleisabschnitt ist besetzt ähnelt.
        /// </summary>
        public static string ZPZ_Occupied {
            get {
                return ResourceManager.GetString("ZPZ_Occupied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die gleispräsenz durch einen Abschnittsfreimelder wird angezeigt? ähnelt.
        /// </summary>
        public static string ZPZ_Occupied_Help {
            get {
                return ResourceManager.GetString("ZPZ_Occupied_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPZ: Bedienung nicht möglich. ähnelt.
        /// </summary>
        public static string ZPZ_TrackDriveProtection {
            get {
                return ResourceManager.GetString("ZPZ_TrackDriveProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start-/Zielbock existiert nicht oder beschreibt dieselben Gleiselemente mit verschiedenen Start-/Zielpunkten. ähnelt.
        /// </summary>
        public static string ZPZ_TrackDriveProtection_Help {
            get {
                return ResourceManager.GetString("ZPZ_TrackDriveProtection_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPZ: Umstellung läuft bereits. ähnelt.
        /// </summary>
        public static string ZPZ_Umstellen_Laeuft {
            get {
                return ResourceManager.GetString("ZPZ_Umstellen_Laeuft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die angegebene Weiche ist zur Zeit bereits in Bedienung und steht nicht als Fahrstraßen genutztes Element von ZPZ zur Verfügung. Das ZPZ wird nicht ausgeführt. ähnelt.
        /// </summary>
        public static string ZPZ_Umstellen_Laeuft_Help {
            get {
                return ResourceManager.GetString("ZPZ_Umstellen_Laeuft_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ZPZ nicht möglich. Start-/Zieltaste wurde bereits verwendet. ähnelt.
        /// </summary>
        public static string ZPZ_Used {
            get {
                return ResourceManager.GetString("ZPZ_Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Start- bzw. Zieltaste des ZPZ darf nur dann verwendet werden, wenn bisher noch niemals im Rahmen des ZPZ diese als Start- bzw. Zieltaste definiert wurde. ähnelt.
        /// </summary>
        public static string ZPZ_Used_Help {
            get {
                return ResourceManager.GetString("ZPZ_Used_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wort nicht zulässig ähnelt.
        /// </summary>
        public static string ZPZ_WrongCmd {
            get {
                return ResourceManager.GetString("ZPZ_WrongCmd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Anforderungswort wurde als einzelnes Wort AW AWU verwendet, je nach Funktion ist aber das gleichzeitige Verwenden mit dem Wort GAW notwendig. ähnelt.
        /// </summary>
        public static string ZPZ_WrongCmd_Help_AWU {
            get {
                return ResourceManager.GetString("ZPZ_WrongCmd_Help_AWU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Anforderungswort WHU wurde in diesem Kontext nicht akzeptiert. Möglicherweise muss dieses Wort noch als Block in einer Gruppe mit ZPZ verwendet werden. ähnelt.
        /// </summary>
        public static string ZPZ_WrongCmd_Help_WHU {
            get {
                return ResourceManager.GetString("ZPZ_WrongCmd_Help_WHU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Roadlockelement ist schon eingebracht ähnelt.
        /// </summary>
        public static string ZU_ROADLOCK_EXIST {
            get {
                return ResourceManager.GetString("ZU_ROADLOCK_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das angeforderte Roadlock ist schon im ESTW eingebracht. Es muss zuvor zurückgenommen werden. ähnelt.
        /// </summary>
        public static string ZU_ROADLOCK_EXIST_Help {
            get {
                return ResourceManager.GetString("ZU_ROADLOCK_EXIST_Help", resourceCulture);
            }
        }
    }
}
