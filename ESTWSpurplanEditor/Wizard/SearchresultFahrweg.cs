/*
 * Holds one route search result: a start point, a target point and the ordered IFahrwegelement
 * items between them. A search appends items with Add, trims them with RemoveAt and forks the
 * result with Copy. Items are read by position or by Value, or tested with Contains. ToString
 * renders the whole route on one line, resolving each id through the root to its Stellbefehl and
 * tagging Fahrstrassengruppe, Streckengruppe and Signalgruppe elements with a type label and a
 * direction. GetHashCode hashes that text.
 */
using System;
using System.Collections;
using System.Diagnostics;
using ESTWSpurplanEditor;

namespace Wizard
{
    public class SearchresultFahrweg
	{
        /// <summary>
        /// Start and target may be a Fahrstrassengruppe or a Streckengruppe; other kinds are still
        /// rendered, just without a direction tag.
        /// </summary>
        private readonly IFahrstrassengruppe        m_startpunkt;
        private readonly IFahrstrassengruppe        m_zielpunkt;
        private readonly ESTWSpurplanEditor.ESTWRoot      m_root;
        /// <summary>
        /// Untyped list that is filled only through Add, so every entry is an IFahrwegelement; the
        /// casts in Copy, the indexers, Contains and ToString depend on this.
        /// </summary>
        private readonly System.Collections.ArrayList     m_Fahrwegelements;
        
        public SearchresultFahrweg(IFahrstrassengruppe startpunkt, IFahrstrassengruppe zielpunkt, ESTWSpurplanEditor.ESTWRoot root)
		{
			// initialize some stl-style structures
            m_Fahrwegelements = new ArrayList();

            // store params
            this.m_startpunkt = startpunkt;
            this.m_zielpunkt  = zielpunkt;
            this.m_root       = root;
		}

	    /// <summary>
	    /// Exposes the target given to the constructor; the field is readonly, so the value never
	    /// changes over the object's life.
	    /// </summary>
	    public IFahrstrassengruppe Zielpunkt => m_zielpunkt;

	    /// <summary>
        /// DeepCopy
        /// </summary>
        /// <returns></returns>
        public SearchresultFahrweg Copy()
        {
            // The clone shares start, target and root with this result, and each element is
            // duplicated through its own Copy, so a search branch can add or remove items without
            // changing this list.
            SearchresultFahrweg rval = new SearchresultFahrweg( this.m_startpunkt, this.m_zielpunkt, this.m_root );
            
            // iterate stored path-elements
            for ( int i=0, n=this.m_Fahrwegelements.Count; i < n; i++ )
            {
                rval.Add( ((IFahrwegelement)this.m_Fahrwegelements[i]).Copy() );
            }
            return rval;
        }

        /// <summary>
        /// Add a path-element (item)
        /// </summary>
        /// <param name="newobj"></param>
        public void Add( IFahrwegelement newobj )
        {
            this.m_Fahrwegelements.Add( newobj );
        }
        
        /// <summary>
        /// get the amount of stored elements
        /// </summary>
        public int Count
        {
            get
            {
                return this.m_Fahrwegelements.Count;
            }
        }

        /// <summary>
        /// Index Operator - iOffset
        /// </summary>
        public IFahrwegelement this[ int iOffset ]
        {
            get
            {
                // The explicit check makes a negative offset, or any offset on an empty list,
                // raise IndexOutOfRangeException.
                if ( iOffset < 0 || !(iOffset < this.m_Fahrwegelements.Count ) )
                    throw new IndexOutOfRangeException();

                return ((IFahrwegelement)this.m_Fahrwegelements[iOffset]);
            }
        }

        /// <summary>
        /// Index Operator: strId
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public IFahrwegelement this[ string strId ]
        {
            get
            {
                // Returns the first element whose Value equals strId, or null when none matches;
                // later duplicates are never reached.
                for ( int i=0, n=this.m_Fahrwegelements.Count; i < n; i++ )
                {
                    if (  ((IFahrwegelement)this.m_Fahrwegelements[i]).Value == strId ) 
                    {
                        return ((IFahrwegelement)this.m_Fahrwegelements[i]);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// remove a path element at a given position
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt( int index )
        {
            // After a removal, the later elements shift down by one, so a caller removing several
            // items by index has to go from the highest index down.
            if ( index < 0 || !( index < this.m_Fahrwegelements.Count ) )
            {
                throw new IndexOutOfRangeException();        
            }
            this.m_Fahrwegelements.RemoveAt(index);
        }

        /// <summary>
        /// produce a readable representation
        /// </summary>
        public override string ToString()
        {
            // Example: start S, elements A and B, and target Z render as '{[S] ..} -> {A} -> {B}
            // -> {[Z] ..}'; with no elements the start is followed directly by ' -> {[Z] ..}'.
            string s = "{[" + this.m_startpunkt.ID + "] " + this.m_startpunkt.Stellbefehl + CreateVerwendungsrichtungString(m_startpunkt) + "} -> ";

            // all elements
            for ( int i=0, n=this.m_Fahrwegelements.Count; i < n; i++ )
            {
                s += "{" + CreateToString(this.m_Fahrwegelements[i] as IFahrwegelement ) + "}";
                // The arrow follows every element, including the last, because the target is
                // always appended after the loop.
                s += " -> ";
            }

            // stop
            s += "{[" + this.m_zielpunkt.ID + "] " + this.m_zielpunkt.Stellbefehl + CreateVerwendungsrichtungString(m_zielpunkt) + "}";
            return s;
        }

        /// <summary>
        /// determine hash-code
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is derived from the rendered text, so any Add or RemoveAt changes it;
            // mutating an instance while it is a key in a hashed collection makes it unfindable
            // there.
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// Create a element-info
        /// </summary>
        /// <param name="fahrwegelement"></param>
        /// <returns></returns>
        private string CreateToString( IFahrwegelement fahrwegelement )
        {
            string rval = "";

            // base-info
            string stellbefehl = "";

            // If the id resolves to null or to an object without IUniqueStellbefehl, Stellbefehl
            // stays empty and only '[id] ' is written.
            object obj = this.m_root.GetObjFRomId(fahrwegelement.Value);
            if (obj is IUniqueStellbefehl)
            {
                stellbefehl = ((IUniqueStellbefehl)obj).Stellbefehl;
            }
            rval += "[" + fahrwegelement.Value + "] " + stellbefehl;

            // detail infos...

            // implements 'IRequiredState'?
            if ( fahrwegelement.ImplementsRequiredState() )
            {
                // The required state is written as a bare '<state>' tag, before the direction tag.
                rval += "<" + fahrwegelement.RequiredState + ">";
            }

            rval += CreateVerwendungsrichtungString(fahrwegelement);

            return rval;
        }

        private string CreateVerwendungsrichtungString( IFahrstrassengruppe fahrstrGrp )
        {
            string rval = "";

            // Start and target are always tagged as Fahrrichtung, whatever their stored direction.
            // A point that is neither a Fahrstrassengruppe nor a Streckengruppe gets no tag.
            if (fahrstrGrp is ESTWRootFahrstrassengruppe )
            {
                rval += CreateFahrstrGrpString( (ESTWRootFahrstrassengruppe)fahrstrGrp, ESTWRootPrellbockgruppeEinbaurichtung.inFahrrichtung.ToString() );
            }
            else if (fahrstrGrp is ESTWRootStreckengruppe)
            {
                rval += CreateStreckenGrpString( ESTWRootPrellbockgruppeEinbaurichtung.inFahrrichtung.ToString() );
            }
            return rval;
        }

        private string CreateVerwendungsrichtungString( IFahrwegelement fahrwegelement )
        {
            string rval = "";

            if ( fahrwegelement is ESTWRootBlockabschnittFahrstrassenelement        || 
                 fahrwegelement is ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement   ||
                 fahrwegelement is ESTWRootRangierstrasseFahrstrassenelement          ||
                 fahrwegelement is ESTWRootZugstrasseFahrstrassenelement            )
            {
                // The Value is looked up in the global Form1.m_estwRoot rather than in m_root and
                // cast to the group class. The element's own VerwendungsrichtungProperty supplies
                // the direction.
                ESTWRootFahrstrassengruppe fsGrp = (ESTWRootFahrstrassengruppe)ESTWSpurplanEditor.Form1.m_estwRoot.GetObjFRomId(fahrwegelement.Value);
                rval += CreateFahrstrGrpString( fsGrp, fahrwegelement.VerwendungsrichtungProperty );
            }
            else if ( fahrwegelement is ESTWRootBlockabschnittStreckengruppenelement ||              
                      fahrwegelement is ESTWRootZugstrasseStreckengruppenelement            )
            {
                // Streckengruppe elements need no lookup, because their label carries only the
                // direction.
                rval += CreateStreckenGrpString( fahrwegelement.VerwendungsrichtungProperty );
            }
            else if ( fahrwegelement is ESTWRootBlockabschnittFWSignal ||               
                      fahrwegelement is ESTWRootMittelweichenTeilFahrstrasseFWSignal   ||               
                      fahrwegelement is ESTWRootRangierstrasseFWSignal ||               
                      fahrwegelement is ESTWRootZugstrasseFWSignal )               
            {
                // Signal elements are resolved the same way, through the global root, and cast to
                // ESTWRootSignalgruppe.
                ESTWRootSignalgruppe signal = (ESTWRootSignalgruppe)ESTWSpurplanEditor.Form1.m_estwRoot.GetObjFRomId(fahrwegelement.Value);
                rval += CreateSignalGrpString( signal, fahrwegelement.VerwendungsrichtungProperty );
            }
            return rval;
        }

        /// <summary>
        /// create the string for signal-routes
        /// </summary>
        /// <returns></returns>
        private string CreateSignalGrpString( ESTWRootSignalgruppe signal, string einbaurichtung )
        {
            string rval = "";

            // Example: a Hauptsignal whose direction string is exactly the inFahrrichtung enum
            // name gives '<HpSig:Fahrrichtung>'; any other string, including null, gives
            // '<HpSig:Gegenrichtung>'.
            string verwendungsrichtung = einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.inFahrrichtung.ToString() ? "Fahrrichtung" : "Gegenrichtung";

            // Branches are tried top to bottom and the first match wins. A signal whose type
            // matches none of them, and which is flagged neither as Selbstblock nor as
            // Zentralblock, yields an empty string.
            if ( signal.Type == ESTWRootSignalgruppeType.Hauptsignal )
            {
                rval += "<HpSig:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Hauptsperrsignal )
            {
                rval += "<HpSperr:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.HLSignal )
            {
                rval += "<HLSig:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.HLVorsignal )
            {
                rval += "<HLVorsig:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Abdruecksignal )
            {
                rval += "<AbdSig:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Abfahrauftragsanzeiger )
            {
                rval += "<Abfahrt:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Ersatzsignal )
            {
                rval += "<ErsSig:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger )
            {
                rval += "<GeschwHpt:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger )
            {
                rval += "<GeschwVor:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Gleiswechselanzeiger )
            {               
                rval += "<GlWechsel:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.KSsignal )
            {
                rval += "<KsSig:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.KSVorsignal )
            {
                rval += "<KsVorSig:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Lichtsperrsignal )
            {
                rval += "<LsSig:" + verwendungsrichtung + ">";
            }
            else if ( signal.IsSelbstblocksignal )
            {
                // IsSelbstblocksignal is tested only after the type checks above have failed. A
                // flagged signal of one of those earlier types keeps that label, while a flagged
                // signal of a later type such as Vorsichtsignal is labelled SbkSig.
                rval += "<SbkSig:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Vorsichtsignal )
            {
                rval += "<Vorsicht:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Vorsignal_alleinstehend )
            {
                rval += "<VorAllein:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Vorsignal_am_Mast )
            {
                rval += "<VorMast:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Wartezeichen )
            {
                rval += "<WarteZ:" + verwendungsrichtung + ">";
            }
            else if ( signal.IsZentralblocksignal )
            {
                // Likewise, IsZentralblocksignal decides only when every earlier branch, including
                // the Selbstblock flag, has failed.
                rval += "<ZbkSig:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Zugdeckungssignal )
            {
                rval += "<ZDeckung:" + verwendungsrichtung + ">";
            }
            else if ( signal.Type == ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer )
            {
                rval += "<ZusatzL:" + verwendungsrichtung + ">";
            }
            return rval;
        }

        /// <summary>
        /// create the string for track-routes
        /// </summary>
        /// <returns></returns>
        private string CreateStreckenGrpString( string einbaurichtung )
        {
            string rval = "";

            // Only the direction varies here; every Streckengruppe gets the same StrGrp label.
            string verwendungsrichtung = einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.inFahrrichtung.ToString() ? "Fahrrichtung" : "Gegenrichtung";

            rval += "<StrGrp:" + verwendungsrichtung + ">";

            return rval;
        }

        /// <summary>
        /// create the string for moveable-route groups
        /// </summary>
        private string CreateFahrstrGrpString( ESTWRootFahrstrassengruppe fsGrp, string einbaurichtung )
        {
            string rval = "";

            string verwendungsrichtung = einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.inFahrrichtung.ToString() ? "Fahrrichtung" : "Gegenrichtung";

            // Unlike the DWeg result, a Fahrstrasse_DWeg group here is always labelled DWeg, with
            // no special mark for the target. A type outside these branches yields an empty
            // string.
            if (fsGrp.Type == ESTWRootFahrstrassengruppeType.Zugstrasse)
            {
                rval += "<ZugGrp:" + verwendungsrichtung + ">";
            }
            else if (fsGrp.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse)
            {
                rval += "<RgGrp:" + verwendungsrichtung + ">";
            }
            else if (fsGrp.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg)
            {
                rval += "<DWeg:" + verwendungsrichtung + ">";
            }
            else if (fsGrp.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
            {
                rval += "<StwUeb:" + verwendungsrichtung + ">";
            }
            else if (fsGrp.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal)
            {
                rval += "<DeckGrp:" + verwendungsrichtung + ">";
            }
            else if (fsGrp.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz)
            {
                rval += "<LOKGrp:" + verwendungsrichtung + ">";
            }
            else if (fsGrp.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart)
            {
                rval += "<MWStart:" + verwendungsrichtung + ">";
            }

            return rval;
        }

        /// <summary>
        /// prüft, ob es eine Id in das searchResult gibt
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Contains(string value)
        {
            // Scans in list order and stops at the first element whose Value equals value. An
            // empty list returns false.
            bool rValue = false;

            for (int i = 0, n = this.m_Fahrwegelements.Count; i < n; i++)
            {
				IFahrwegelement fahrwg = (IFahrwegelement)this.m_Fahrwegelements[i];
				if (fahrwg.Value.Equals(value))
			    {
				    rValue = true;
				    break;
			    }
            }
        
            return rValue;
        }
	}
}
