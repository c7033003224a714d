using pbr = global::Google.Protobuf.Reflection;

namespace DALTETEC.OneClick.HybridLohn.HybridLohn
{
    #region Enums

    /// <summary>
    /// 
    /// Schwerbehinderten-Gruppe(objektiver Filter)
    /// 
    /// B_SEVERELY_DISABLED_PERSON_GROUP
    /// 
    /// ( WertebereichSB1; WertebereichSBAG; WertebereichMSB2; WertebereichMSB3; WertebereichMSB4; WertebereichMSB5; WertebereichSBA2; WertebereichMSBA3; WertebereichGL1; WertebereichMGL2; WertebereichMGL3; WertebereichGLA2; WertebereichMGLA3; WertebereichBS1; WertebereichSBW1; WertebereichSBAR2; WertebereichSBAF2; WertebereichGLAF2 )
    /// 
    /// &lt;!-- PARAGRAPH Nicht festgelegt (laut Vorbesetzung, Default) \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH Schwerbehinderte Personen mit Pflichtarbeitsplatz (§ 156) \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 155 (2) 3.d., soweit der Schwerbehinderte auf zwei Pflichtarbeitsplätze angerechnet wird; auf die eine Hälfte wird der Schwerbehinderte der Ausgleichsabgabe Gruppe mit dem Ausgleichszahlungssatz MSB2, auf die andere Gruppe MSB3 zugeordnet \--&gt;
    /// 
    /// &lt;!-- ENDPARAGRAPH \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH Schwerbehinderte Frauen und Männer \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (2) in Verbindung mit § 156 \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (2) in Verbindung mit § 156 (für Magdeburg: GL1) \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (2) in Verbindung mit § 156 \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (3) in Verbindung mit § 156 \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (3) in Verbindung mit § 156 (für Magdeburg: GL1) \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (3) in Verbindung mit § 156 \--&gt;
    /// 
    /// &lt;!-- ENDPARAGRAPH \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH Schwerbehinderte Frauen und Männer anderer Mitgliedstaaten \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (2) in Verbindung mit § 156 \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (2) in Verbindung mit § 156 (für Magdeburg: GL1) \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (2) in Verbindung mit § 156 \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (3) in Verbindung mit § 156 \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (3) in Verbindung mit § 156 (für Magdeburg: GL1) \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH § 158 (3) in Verbindung mit § 156 \--&gt;
    /// 
    /// &lt;!-- ENDPARAGRAPH \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH Sonstige Schwerbehinderte Personen \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH Schwerbehinderte Beamtinnen und Beamte, die nach dem Bundesbeamten- oder Beamtenrecht der Länder beschäftigt werden grundsätzlich Wochenarbeitszeit ab 15 Stunden und weniger als 18 Stunden; Beziehung dieser Gruppe zu anderen Vorschriften: § 158 (2) \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH Schwerbehinderte Beamtinnen und Beamte, die für ihre Wochenarbeitszeit von 15 Stunden und weniger als 18 Stunden keine Vergütung erhalten, da sie zB in einer Eignungsübung stehen oder in Reserve gehalten werden; Beziehung dieser Gruppe zu anderen Vorschriften: § 158 (2) \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH Sonstige Schwerbehinderte Beamtinnen und Beamte, die nach dem Bundesbeamten- oder Beamtenrecht der Länder beschäftigt werden; Beziehung dieser Gruppe zu anderen Vorschriften: § 158 (2) mit Ausnahme derjenigen Schwerbehinderten, die für ihre Wochenarbeitszeit von 15 Stunden und weniger als 18 Stunden keine Vergütung erhalten, da sie in einer Eignungsübung stehen oder in Reserve gehalten werden \--&gt;
    /// 
    /// &lt;!-- PARAGRAPH Schwerbehinderte Richterinnen und Richter, die nach dem Bundesrichter- oder Richtrrecht de Länder beschäftigt werden; Beziehung dieser Gruppe zu anderen Vorschriften: § 158 (2) \--&gt;
    /// 
    /// &lt;!-- ENDPARAGRAPH \--&gt;
    /// </summary>
    public enum SeverelyDisabledPersonGroup
    {
        /// <summary>
        /// The values follow the order of the Wertebereich list in the summary above, SB1 first and
        /// GLAF2 last. The paragraph notes pair with the members in that same order. The numbers
        /// are what goes over the wire, so never renumber or reorder a member. Add new groups only
        /// at the end, with the next free number. Zero is the proto3 default, so a message that
        /// omits this field reads back as SdpgNotSet. Treat SdpgNotSet as "no group given", not as
        /// a real group.
        /// </summary>
        [pbr::OriginalName("SDPG_NOT_SET")] SdpgNotSet = 0,
        [pbr::OriginalName("SDPG_SB1")] SdpgSb1 = 1,
        [pbr::OriginalName("SDPG_SBAG")] SdpgSbag = 2,
        /// <summary>
        /// MSB2 and MSB3 appear together in the § 155 (2) 3.d. note. A person counted on two
        /// compulsory workplaces is split across these two groups, one half in each. Code that
        /// counts persons per group must expect the same person under both values.
        /// </summary>
        [pbr::OriginalName("SDPG_MSB2")] SdpgMsb2 = 3,
        [pbr::OriginalName("SDPG_MSB3")] SdpgMsb3 = 4,
        [pbr::OriginalName("SDPG_MSB4")] SdpgMsb4 = 5,
        [pbr::OriginalName("SDPG_MSB5")] SdpgMsb5 = 6,
        [pbr::OriginalName("SDPG_SBA2")] SdpgSba2 = 7,
        [pbr::OriginalName("SDPG_MSBA3")] SdpgMsba3 = 8,
        /// <summary>
        /// Three of the Magdeburg notes name GL1. So SdpgGl1 can be the target for persons whose
        /// own note refers to another group. Do not treat it as a catch-all default.
        /// </summary>
        [pbr::OriginalName("SDPG_GL1")] SdpgGl1 = 9,
        [pbr::OriginalName("SDPG_MGL2")] SdpgMgl2 = 10,
        [pbr::OriginalName("SDPG_MGL3")] SdpgMgl3 = 11,
        [pbr::OriginalName("SDPG_GLA2")] SdpgGla2 = 12,
        [pbr::OriginalName("SDPG_MGLA3")] SdpgMgla3 = 13,
        /// <summary>
        /// Members from BS1 onward match the "Sonstige" paragraph, the notes on civil servants and
        /// judges. Each of these notes refers to § 158 (2).
        /// </summary>
        [pbr::OriginalName("SDPG_BS1")] SdpgBs1 = 14,
        [pbr::OriginalName("SDPG_SBW1")] SdpgSbw1 = 15,
        [pbr::OriginalName("SDPG_SBAR2")] SdpgSbar2 = 16,
        [pbr::OriginalName("SDPG_SBAF2")] SdpgSbaf2 = 17,
        [pbr::OriginalName("SDPG_GLAF2")] SdpgGlaf2 = 18,
    }

    #endregion
}
