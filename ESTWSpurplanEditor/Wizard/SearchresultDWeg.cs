/*
 * Holds one DWeg search result: a fixed start group, a fixed target group and an ordered,
 * changeable list of IDurchrutschwegelement items between them. A search appends items with Add,
 * trims them with RemoveAt, reads them by position or by Value, and forks the result with Copy.
 * ToString renders start, items and target as one line, resolving each id through the root to its
 * Stellbefehl and adding type and direction tags. GetHashCode hashes that text, so two results
 * that render the same way hash alike.
 */
using System;
using System.Collections;
using System.Diagnostics;
using ESTWSpurplanEditor;

namespace Wizard
{
    public class SearchresultDWeg
    {
        /// <summary>
        /// Start and target are set once in the constructor; Copy hands the same objects to the
        /// clone instead of duplicating them.
        /// </summary>
        private readonly IFahrstrassengruppe        m_startpunkt;
        private readonly IFahrstrassengruppe        m_zielpunkt;
        private readonly ESTWSpurplanEditor.ESTWRoot      m_root;
        /// <summary>
        /// Untyped list that is filled only through Add, so every entry is an
        /// IDurchrutschwegelement; the casts in Copy, the indexers and ToString depend on this.
        /// </summary>
        private readonly System.Collections.ArrayList     m_DWegelements;

        public SearchresultDWeg(IFahrstrassengruppe startpunkt, IFahrstrassengruppe zielpunkt, ESTWSpurplanEditor.ESTWRoot root)
        {
			// initialize some stl-style structures
            m_DWegelements = new ArrayList();

            // store params
            this.m_startpunkt = startpunkt;
            this.m_zielpunkt  = zielpunkt;
            this.m_root       = root;
        }

        /// <summary>
        /// DeepCopy
        /// </summary>
        /// <returns></returns>
        public SearchresultDWeg Copy()
        {
            // The clone shares start, target and root with this result, and each element is
            // duplicated through its own Copy, so adding or removing items in the clone's list
            // leaves this list as it was.
            SearchresultDWeg c = new SearchresultDWeg( this.m_startpunkt, this.m_zielpunkt, this.m_root );
            
            // iterate stored path-elements
            for ( int i=0, n=this.m_DWegelements.Count; i < n; i++ )
            {
                c.Add( ((IDurchrutschwegelement)this.m_DWegelements[i]).Copy() );
            }
            return c;
        }

        /// <summary>
        /// Add a path-element (item)
        /// </summary>
        /// <param name="newobj"></param>
        public void Add( IDurchrutschwegelement newobj )
        {
            this.m_DWegelements.Add( newobj );
        }
        
        /// <summary>
        /// get the amount of stored elements
        /// </summary>
        public int Count
        {
            get
            {
                return this.m_DWegelements.Count;
            }
        }

        /// <summary>
        /// Index Operator - iOffset
        /// </summary>
        public IDurchrutschwegelement this[ int iOffset ]
        {
            get
            {
                // The explicit check makes a negative offset, or any offset on an empty list,
                // raise IndexOutOfRangeException rather than the list's own exception type.
                if ( iOffset < 0 || !(iOffset < this.m_DWegelements.Count ) )
                    throw new IndexOutOfRangeException();

                return ((IDurchrutschwegelement)this.m_DWegelements[iOffset]);
            }
        }

        /// <summary>
        /// Index Operator: strId
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public IDurchrutschwegelement this[ string strId ]
        {
            get
            {
                // Linear scan that returns the first element whose Value equals strId, or null
                // when none matches; any later element with the same Value is never reached.
                for ( int i=0, n=this.m_DWegelements.Count; i < n; i++ )
                {
                    if (  ((IDurchrutschwegelement)this.m_DWegelements[i]).Value == strId ) 
                    {
                        return ((IDurchrutschwegelement)this.m_DWegelements[i]);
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
            // Bounds are checked the same way as in the int indexer; the elements after index
            // shift down by one.
            if ( index < 0 || !( index < this.m_DWegelements.Count ) )
            {
                throw new IndexOutOfRangeException();        
            }
            this.m_DWegelements.RemoveAt(index);
        }

        /// <summary>
        /// produce a readable representation
        /// </summary>
        public override string ToString()
        {
            // Start and target always get their direction tag from inFahrrichtung, while the
            // elements between them use their own stored direction.
            string s = "";

            // start
            s += "{[" + this.m_startpunkt.ID + "] " + this.m_startpunkt.Stellbefehl + CreateVerwendungsrichtungString(m_startpunkt) + "} -> ";

            // all elements
            for ( int i=0, n=this.m_DWegelements.Count; i < n; i++ )
            {
                s += "{" + this.CreateToString(this.m_DWegelements[i] as IDurchrutschwegelement ) + "}";
                if ( i < this.m_DWegelements.Count-1 )
                {
                    s += " -> ";
                }
            }

            // stop
            s += "{[" + this.m_zielpunkt.ID + "] " + this.m_zielpunkt.Stellbefehl+ CreateVerwendungsrichtungString(m_zielpunkt) +"}";
            return s;
        }

        /// <summary>
        /// determine hash-code
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is derived from the rendered text, so it changes whenever elements are
            // added or removed or a root lookup resolves differently; mutating an instance while
            // it is a key in a hashed collection makes it unfindable there.
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// Create a element-info
        /// </summary>
        /// <param name="dwegelement"></param>
        /// <returns></returns>
        private string CreateToString( IDurchrutschwegelement dwegelement )
        {
            string rval = "";

            string stellbefehl = "";

            // Stellbefehl stays empty when the id resolves to null or to an object without
            // IUniqueStellbefehl, because 'is' is false for null. Example: id W1 resolving to an
            // object with Stellbefehl 12, and a required state S, gives '[W1] 12<S>' followed by
            // any direction tag.
            object obj = this.m_root.GetObjFRomId(dwegelement.Value);
            if (obj is IUniqueStellbefehl)
            {
                stellbefehl = ((IUniqueStellbefehl)obj).Stellbefehl;
            }
            rval += "[" + dwegelement.Value + "] " + stellbefehl;

            // detail infos...

            // implements 'IRequiredState'?
            if ( dwegelement.ImplementsRequiredState() )
            {
                rval += "<" + dwegelement.RequiredState + ">";
            }

            rval += CreateVerwendungsrichtungString(dwegelement);

            return rval;
        }

        private string CreateVerwendungsrichtungString( IFahrstrassengruppe fahrstrGrp )
        {
            string rval = "";

            if (fahrstrGrp is ESTWRootFahrstrassengruppe )
            {
                // Start and target groups are always shown in running direction, because
                // inFahrrichtung is passed regardless of how they were installed.
                rval += CreateFahrstrGrpString( (ESTWRootFahrstrassengruppe)fahrstrGrp, ESTWRootPrellbockgruppeEinbaurichtung.inFahrrichtung.ToString() );
            }
            return rval;
        }
        private string CreateVerwendungsrichtungString( IDurchrutschwegelement fahrwegelement )
        {
            string rval = "";

            if ( fahrwegelement is ESTWRootZugstrasseAllDWegeDurchrutschwegDWFahrstrassenelement ||
                 fahrwegelement is ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel                )
            {
                // Only these two element kinds get a direction tag. Their Value is looked up in
                // the global Form1.m_estwRoot rather than in m_root, cast to a route group, and
                // paired with the element's own VerwendungsrichtungProperty.
                ESTWRootFahrstrassengruppe fsGrp = (ESTWRootFahrstrassengruppe)ESTWSpurplanEditor.Form1.m_estwRoot.GetObjFRomId(fahrwegelement.Value);
                rval += CreateFahrstrGrpString( fsGrp, fahrwegelement.VerwendungsrichtungProperty );
            }
            return rval;
        }

        private string CreateFahrstrGrpString( ESTWRootFahrstrassengruppe fsGrp, string einbaurichtung )
        {
            string rval = "";

            // Any value other than the exact inFahrrichtung enum name, including null or empty, is
            // shown as "Gegenrichtung".
            string verwendungsrichtung = einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.inFahrrichtung.ToString() ? "Fahrrichtung" : "Gegenrichtung";

            // The group's Type picks the label. A type that matches none of these branches yields
            // an empty string.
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
                // This is a reference comparison with m_zielpunkt. The target itself, whether it
                // is rendered as the target or met again among the elements, is labelled
                // DWeg-Ziel; every other DWeg group is labelled DWeg.
                if(fsGrp != m_zielpunkt)
                    rval += "<DWeg:" + verwendungsrichtung + ">";
                else
                    rval += "<DWeg-Ziel:" + verwendungsrichtung + ">";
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
    }
}
