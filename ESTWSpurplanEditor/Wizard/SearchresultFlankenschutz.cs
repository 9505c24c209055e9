/*
 * Collects the Flankenschutz elements of a route as an ordered list of IFlankenschutz items, with
 * no start or target. Items are appended with Add and read by position, and Copy clones them all
 * while keeping the same root. ToString joins one braced label per item with ' -> '. Each label
 * resolves the item's id and the Weiche it serves through the root, then adds the required state
 * and either an occupancy check tag or a stop check tag. GetHashCode hashes that text, so the hash
 * changes with the list.
 */
using System;
using System.Collections;
using ESTWSpurplanEditor;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
    public class SearchresultFlankenschutz
    {
        /// <summary>
        /// Entries arrive only through Add, so the casts to IFlankenschutz in Copy, the indexer and
        /// ToString hold.
        /// </summary>
        private readonly System.Collections.ArrayList     m_Flankenschutz;
        private readonly ESTWSpurplanEditor.ESTWRoot      m_root;

        public SearchresultFlankenschutz(ESTWSpurplanEditor.ESTWRoot root)
        {
			// initialize some stl-style structures
            m_Flankenschutz = new ArrayList();

            // store params
            this.m_root  = root;
        }

        /// <summary>
        /// DeepCopy
        /// </summary>
        /// <returns></returns>
        public SearchresultFlankenschutz Copy()
        {
            // The clone keeps the same root; each item is duplicated through its own Copy.
            SearchresultFlankenschutz c = new SearchresultFlankenschutz(this.m_root );
            
            // iterate stored path-elements
            for ( int i=0, n=this.m_Flankenschutz.Count; i < n; i++ )
            {
                c.Add( ((IFlankenschutz)this.m_Flankenschutz[i]).Copy() );
            }
            return c;
        }

        /// <summary>
        /// Add a path-element (item)
        /// </summary>
        /// <param name="newobj"></param>
        public void Add( IFlankenschutz newobj )
        {
            this.m_Flankenschutz.Add( newobj );
        }
        
        /// <summary>
        /// get the amount of stored elements
        /// </summary>
        public int Count
        {
            get
            {
                return this.m_Flankenschutz.Count;
            }
        }

        /// <summary>
        /// Index Operator - iOffset
        /// </summary>
        public IFlankenschutz this[ int iOffset ]
        {
            get
            {
                // Out-of-range offsets, including any offset on an empty list, raise
                // IndexOutOfRangeException.
                if ( iOffset < 0 || !(iOffset < this.m_Flankenschutz.Count ) )
                    throw new IndexOutOfRangeException();

                return ((IFlankenschutz)this.m_Flankenschutz[iOffset]);
            }
        }

        /// <summary>
        /// produce a readable representation
        /// </summary>
        public override string ToString()
        {
            // An empty list renders as an empty string; items A, B and C render as '{A} -> {B} ->
            // {C}'.
            string s = "";

            // all elements
            for ( int i=0, n=this.m_Flankenschutz.Count; i < n; i++ )
            {
                s += "{" + this.CreateToString(this.m_Flankenschutz[i] as IFlankenschutz ) + "}";
                if ( i < this.m_Flankenschutz.Count-1 )
                {
                    s += " -> ";
                }
            }

            return s;
        }

        /// <summary>
        /// Create a element-info
        /// </summary>
        /// <param name="flankenschutz"></param>
        /// <returns></returns>
        private string CreateToString( IFlankenschutz flankenschutz )
        {
            string rval = "";

            string stellbefehl = "";

            // When Value is empty there is no id to resolve: the four FSUmkehr classes show
            // '[Flankenschutzumkehr]', and any other item shows no id part.
            if (!string.IsNullOrEmpty(flankenschutz.Value))
            {
                object obj = this.m_root.GetObjFRomId(flankenschutz.Value);
                if (obj is IUniqueStellbefehl)
                {
                    stellbefehl = ((IUniqueStellbefehl)obj).Stellbefehl;
                }
                rval += "[" + flankenschutz.Value + "] " + stellbefehl;
            }
            else if (flankenschutz is ESTWRootBlockabschnittFSUmkehr           || 
                flankenschutz is ESTWRootExt_FlankenschutzAnforderungFSUmkehr   ||
                flankenschutz is ESTWRootMittelweichenTeilFahrstrasseFSUmkehr   ||
                     flankenschutz is ESTWRootZugstrasseFSUmkehr )
            {
                rval += "[Flankenschutzumkehr]";
            }

            // detail infos...
            // implements FlankenSchutz for a concrete Weiche and is selected for flankenschutz?
            if (flankenschutz.ImplementsFlankenSchutzFuerWeiche() )
            {
                // The Weiche is resolved only for its Stellbefehl. If the id does not resolve, the
                // name is left empty, but the tag is still written.
                object obj = this.m_root.GetObjFRomId(flankenschutz.FlankenSchutzFuerWeiche);
                string stellbefehlWeiche = "";
                if (obj is IUniqueStellbefehl)
                {
                    stellbefehlWeiche = ((IUniqueStellbefehl)obj).Stellbefehl;
                }

                // Without Belegtpruefung the item always reads as Flankenschutz. With it, an id
                // resolving to an ESTWRootGleisgruppe gives Flankenschutz, any other resolved
                // object gives Transportschutz, an id resolving to null adds nothing, and an empty
                // Value gives Flankenschutz only for the FSUmkehr classes.
                if ( !flankenschutz.Belegtpruefung)
                {
                    rval += "<Bietet Flankenschutz für Weiche: " + stellbefehlWeiche + ">"; 
                }
                else
                {
                    string id = flankenschutz.Value;
                    if (!string.IsNullOrEmpty(id))
                    {
                        IUniqueID root = (IUniqueID)ESTWSpurplanEditor.Form1.m_estwRoot.GetObjFRomId(id);
                        if (root != null)
                        {
                            if (root is ESTWRootGleisgruppe)
                            {
                                rval += "<Bietet Flankenschutz für Weiche: " + stellbefehlWeiche + ">";
                            }
                            else
                            {
                                rval += "<Bietet Transportschutz für Weiche: " + stellbefehlWeiche + ">";
                            }
                        }
                    }
                    else if (flankenschutz is ESTWRootBlockabschnittFSUmkehr || flankenschutz is ESTWRootExt_FlankenschutzAnforderungFSUmkehr || flankenschutz is ESTWRootMittelweichenTeilFahrstrasseFSUmkehr
                        || flankenschutz is ESTWRootZugstrasseFSUmkehr)
                    {
                        rval += "<Bietet Flankenschutz für Weiche: " + stellbefehlWeiche + ">";
                    }
                }
            }
            
            // implements 'IRequiredState'?
            if ( flankenschutz.ImplementsRequiredState() )
            {
                rval += "<Benötigter Zustand: " + flankenschutz.RequiredState + ">";
            }

            // determine Belegt- or Frei-prüfung
            bool bFrei = true;
            // RequiredState is read even when ImplementsRequiredState is false. Only a value that
            // is an exact, case-sensitive SignalSign member name switches to the stop check, while
            // null and 'undef' keep the occupancy check.
            var reqState = flankenschutz.RequiredState;
            if (reqState != null && reqState != "undef")
            {
                // if it's a signal, it's implementing 'IRequiredState' but doesn't require 'Belegt' or 'Frei'
                if (Enum.IsDefined(typeof(SignalSign), reqState))
                {
                    bFrei = false;
                }
            }
            

            // print info
            if (bFrei)
            {
                rval += "<Belegtprüfung = " + flankenschutz.Belegtpruefung.ToString() + ">";
            }
            else
            {
                rval += "<Haltprüfung = true>";
            }

            return rval;
        }

        /// <summary>
        /// determine hash-code
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
}
