/*
 * Accumulates the error text for commands as one string and splits it back into display lines.
 * Each entry is a number and a parameter separated by ';', optionally with a second parameter,
 * then a tab and a help command. The + operators chain entries with '|'. The string constructor
 * puts "Kommando_Fehler;" in front when the text lacks it. GetMultiLineText walks the string entry
 * by entry, skipping that prefix length each time and filling the parameter into the number and
 * command parts as a format argument. Equality and hashing go by the text alone, and a generated
 * settings class exposes one shared synchronized settings instance.
 */
using ESTW.ClientServerInterfaces.Properties;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;

namespace ESTW.ClientServerInterfaces
{
    public sealed class TransactionErrorText : ITransactionErrorText
    {
        /// <summary>
        /// Empty means no error: ToString returns it as is, and the + operators treat an empty
        /// operand as absent.
        /// </summary>
        readonly string m_ErrorText = "";

        public TransactionErrorText()
        {
            // default initialiced with empty string
        }

        public TransactionErrorText(string errorText)
        {
            // Null or empty input leaves the text empty; otherwise the prefix is added only when
            // the text does not already start with it, so an already prefixed or joined text is
            // not prefixed twice.
            if (errorText != null && errorText.Length > 0)
            {
                string addString = "Kommando_Fehler;";
                if (false == errorText.StartsWith(addString))
                    m_ErrorText = addString + errorText;
                else
                    m_ErrorText = errorText;
            }
        }

        public TransactionErrorText(EstwKommandoFehlernr retcode, string retPar1, string helpCmd)
        {
            if (retcode.Equals(null))
                throw new ArgumentNullException("retcode", strings.ArgumentNullException_Errortext);

            if (retPar1 == null)
                throw new ArgumentNullException("retPar1", strings.ArgumentNullException_Errortext);

            if (helpCmd == null)
                throw new ArgumentNullException("helpCmd", strings.ArgumentNullException_Errortext);

            // Yields number, ';', parameter, tab, help command, e.g. N;P\tH; no prefix is added
            // here.
            m_ErrorText = retcode.ToString() + ";" +
                          retPar1 + "\t" + helpCmd;
        }

        public TransactionErrorText(EstwKommandoFehlernr retcode, string retPar1, string retPar2, string helpCmd)
        {
            if (retcode.Equals(null))
                throw new ArgumentNullException("retcode", strings.ArgumentNullException_Errortext);

            if (retPar1 == null)
                throw new ArgumentNullException("retPar1", strings.ArgumentNullException_Errortext);

            if (retPar2 == null)
                throw new ArgumentNullException("retPar2", strings.ArgumentNullException_Errortext);

            if (helpCmd == null)
                throw new ArgumentNullException("helpCmd", strings.ArgumentNullException_Errortext);

            // The second parameter is joined with another ';'. GetMultiLineText takes the text up
            // to the first ';' after the prefix as the number, and everything from there to the
            // tab, the second ';' included, as one parameter.
            m_ErrorText = retcode.ToString() + ";" +
                          retPar1 + ";"  +
                          retPar2 + "\t" + helpCmd;
        }

        public TransactionErrorText(ITransactionErrorText ifcTransactionErrorText)
        {
            if (ifcTransactionErrorText == null)
                throw new ArgumentNullException("ifcTransactionErrorText", strings.ArgumentNullException_Errortext);

            // Takes over the other instance's text as its ToString returns it.
            if (string.IsNullOrEmpty(m_ErrorText))
                m_ErrorText = ifcTransactionErrorText.ToString();
            else
                m_ErrorText = m_ErrorText + "|Kommando_Fehler;" + ifcTransactionErrorText.ToString();
        }

        public string[] GetMultiLineText()
        {
            int cmpPos = 0;

            if (m_ErrorText.Length > 0)
            {
                List<string> tmpList = new List<string>();

                do
                {
                    // Each entry is expected to start with the prefix; its 16 characters are
                    // skipped before reading, both at the start and after every '|'.
                    cmpPos += "Kommando_Fehler;".Length;

                    int posSemicolon = m_ErrorText.IndexOf(";", cmpPos);   // Trennzeichen zwischen esnr und den ersten Parameter
                    if (posSemicolon < 0)
                        posSemicolon = m_ErrorText.Length;

                    int endPosCommand = m_ErrorText.IndexOf("\t", cmpPos); // Trennzeichen zwischen Parameter und HelpCmd
                    int endPosTrenn = m_ErrorText.IndexOf("|", cmpPos);    // Trennzeichen zwischen Estw Kommando
                    if (endPosTrenn < 0)
                        endPosTrenn = m_ErrorText.Length;

                    // A full entry needs its ';' before the tab and the tab before the next '|' or
                    // the end. Example: Kommando_Fehler;E{0};P\tH{0} gives number E{0}, parameter
                    // P and command H{0}, and the line EP\tHP.
                    if (posSemicolon >= 0 && posSemicolon < endPosCommand && endPosCommand < endPosTrenn)
                    {
                        string strEsnr = m_ErrorText.Substring(cmpPos, posSemicolon - cmpPos);
                        // Each step moves cmpPos just past the separator it stopped at; after the
                        // last entry it lands one past the end, which ends the loop.
                        cmpPos        += posSemicolon - cmpPos + 1;

                        string strP1 = m_ErrorText.Substring(cmpPos, endPosCommand - cmpPos);
                        cmpPos      += endPosCommand - cmpPos + 1;

                        string strCmd = m_ErrorText.Substring(cmpPos, endPosTrenn - cmpPos);
                        cmpPos       += endPosTrenn - cmpPos + 1;

                        // Number and command are used as format strings with the parameter as {0},
                        // so other placeholders or unbalanced braces in them make string.Format
                        // throw FormatException.
                        tmpList.Add(string.Format(CultureInfo.InvariantCulture, strEsnr, strP1) + "\t" + string.Format(CultureInfo.InvariantCulture, strCmd, strP1));
                    }
                    else if (posSemicolon >= 0 && endPosTrenn >= 0)
                    {
                        // Without a tab before the next '|', the rest of the entry after the
                        // prefix is added unformatted.
                        string strCmd = m_ErrorText.Substring(cmpPos, endPosTrenn - cmpPos);
                        cmpPos += endPosTrenn - cmpPos + 1;

                        tmpList.Add(strCmd);
                    }
                } while (cmpPos < m_ErrorText.Length);
                return tmpList.ToArray();
            }
            else
                return new string[] { "" };
        }

        public override string ToString()
        {
            return m_ErrorText;
        }


        public static TransactionErrorText operator +(ITransactionErrorText t1, TransactionErrorText t2)
        {
            // When one side is empty, the other operand itself is returned, not a copy. Otherwise
            // both texts are joined with '|' and passed through the string constructor, which adds
            // the prefix only at the very start.
            if (t1.ToString().Length == 0)
                return t2;
            else if (t2.ToString().Length == 0)
                return (TransactionErrorText)t1;
            else
                return new TransactionErrorText(t1.ToString() + "|" + t2);
        }

        public static TransactionErrorText operator +(TransactionErrorText t1, ITransactionErrorText t2)
        {
            if (t1.ToString().Length == 0)
                return (TransactionErrorText)t2;
            else if (t2.ToString().Length == 0)
                return t1;
            else
                return new TransactionErrorText(t1.ToString() + "|" + t2.ToString());
        }

        public static TransactionErrorText operator +(TransactionErrorText t1, TransactionErrorText t2)
        {
            if (t1.ToString().Length == 0)
                return t2;
            else if (t2.ToString().Length == 0)
                return t1;
            else
                return new TransactionErrorText(t1.ToString() + "|" + t2.ToString());
        }

        public static bool operator ==(TransactionErrorText a, TransactionErrorText b)
        {
            // Compares texts only, so two distinct instances with equal text are equal.
            return (a.m_ErrorText == b.m_ErrorText);
        }

        public static bool operator ==(TransactionErrorText a, ITransactionErrorText b)
        {
            return (a.m_ErrorText == b.ToString());
        }

        public static bool operator !=(TransactionErrorText a, TransactionErrorText b)
        {
            return !(a == b);
        }

        public static bool operator !=(TransactionErrorText a, ITransactionErrorText b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only the exact type counts: another ITransactionErrorText implementation with the
            // same text is unequal here, unlike with the == overload taking the interface.
            if (obj.GetType() != typeof(TransactionErrorText))
                return false;

            TransactionErrorText cmp = (TransactionErrorText)obj;
            return (m_ErrorText == cmp.ToString());
        }

        public override int GetHashCode()
        {
            // The hash comes from the text, which keeps it consistent with Equals.
            return m_ErrorText.GetHashCode();
        }
    }
}

#region "solution settings"

namespace ESTW.ClientServerInterfaces.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.8.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that access from several threads is
        /// serialized; Default always returns this same object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
#endregion
