using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{
    [GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ConnectionsPointsType : IConnectionPointsType
    {
        private ConnectionsPointsTypeCP1 cP1Field;

        private ConnectionsPointsTypeCP2 cP2Field;

        private ConnectionsPointsTypeCP3 cP3Field;
        public ConnectionsPointsTypeCP1 CP1
        {
            get
            {
                return this.cP1Field;
            }
            set
            {
                this.cP1Field = value;
            }
        }

        public ConnectionsPointsTypeCP2 CP2
        {
            get
            {
                return this.cP2Field;
            }
            set
            {
                this.cP2Field = value;
            }
        }

        public ConnectionsPointsTypeCP3 CP3
        {
            get
            {
                return this.cP3Field;
            }
            set
            {
                this.cP3Field = value;
            }
        }

        [XmlIgnore()]
        public int CpCount
        {
            get
            {
                int iRet = 3;
                if (this.CP3 == null)
                {
                    iRet = 2;
                }
                if (this.CP2 == null)
                {
                    iRet = 1;
                }
                if (this.CP1 == null)
                {
                    iRet = 0;
                }
                return iRet;
            }
        }

        /// <summary>
        /// This method returns the CP1 Connectionpoint on the object
        /// </summary>
        [XmlIgnore()]
        public IConnectionPointType Cp1
        {
            get
            {
                return this.CP1;
            }
            set
            {
                this.CP1 = value as ConnectionsPointsTypeCP1;
            }
        }

        /// <summary>
        /// This method returns the CP2 Connectionpoint on the object
        /// </summary>
        [XmlIgnore()]
        public IConnectionPointType Cp2
        {
            get
            {
                return this.CP2;
            }
            set
            {
                this.CP2 = value as ConnectionsPointsTypeCP2;
            }
        }

        /// <summary>
        /// This method returns the CP3 Connectionpoint on the object
        /// </summary>
        [XmlIgnore()]
        public IConnectionPointType Cp3
        {
            get
            {
                return this.CP3;
            }
            set
            {
                this.CP3 = value as ConnectionsPointsTypeCP3;
            }
        }

        /// <summary>
        /// This method gets the Coordinates of the Connection Point with with iIndex as an integer.
        /// </summary>
        /// <param name="iIndex">Index of the Connection Point starting with 0.</param>
        /// <param name="xPos">X-Position of the Connection Point</param>
        /// <param name="yPos">Y-Position of the Connection Point</param>
        public void GetPos(int iIndex, ref string xPos, ref string yPos)
        {
            if (!((iIndex >= 0) && (iIndex <= 2)))
            {
                throw new System.IndexOutOfRangeException("iIndex must be 0, 1 or 2");
            }
            if (iIndex == 0)
            {
                if (CP1 != null)
                {
                    int idxDot = CP1.xPos.IndexOf(".");
                    int idxComma  = CP1.xPos.IndexOf(",");
                    int idxyDot   = CP1.yPos.IndexOf(".");
                    int idxyComma = CP1.yPos.IndexOf(",");
                    if (idxDot >= 0)
                    {
                        CP1.xPos = CP1.xPos.Substring(0, idxDot);
                    }

                    if (idxComma >= 0 )
                    {
                        CP1.xPos = CP1.xPos.Substring(0, idxComma);
                    }
                    if (idxyDot   >= 0)
                    {
                        CP1.yPos = CP1.yPos.Substring(0, idxyDot);
                    }

                    if (idxyComma >= 0)
                    {
                        CP1.yPos = CP1.yPos.Substring(0, idxyComma);
                    }

                    xPos = CP1.xPos;
                    yPos = CP1.yPos;
                }
                else
                {
                    xPos = "";
                    yPos = "";
                }
            }
            else if (iIndex == 1)
            {
                if (CP2 != null)
                {
                    int idxDot = CP2.xPos.IndexOf(".");
                    int idxComma = CP2.xPos.IndexOf(",");
                    int idxyDot = CP2.yPos.IndexOf(".");
                    int idxyComma = CP2.yPos.IndexOf(",");
                    if (idxDot >= 0)
                    {
                        CP2.xPos = CP2.xPos.Substring(0, idxDot);
                    }

                    if (idxComma >= 0 )
                    {
                        CP2.xPos = CP2.xPos.Substring(0, idxComma);
                    }
                    if (idxyDot   >= 0)
                    {
                        CP2.yPos = CP2.yPos.Substring(0, idxyDot);
                    }

                    if (idxyComma >= 0)
                    {
                        CP2.yPos = CP2.yPos.Substring(0, idxyComma);
                    }

                    xPos = CP2.xPos;
                    yPos = CP2.yPos;
                }
                else
                {
                    xPos = "";
                    yPos = "";
                }
            }
            else // 2
            {
                if (CP3 != null)
                {
                    int idxDot = CP3.xPos.IndexOf(".");
                    int idxComma = CP3.xPos.IndexOf(",");
                    int idxyDot = CP3.yPos.IndexOf(".");
                    int idxyComma = CP3.yPos.IndexOf(",");
                    if (idxDot >= 0)
                    {
                        CP3.xPos = CP3.xPos.Substring(0, idxDot);
                    }

                    if (idxComma >= 0 )
                    {
                        CP3.xPos = CP3.xPos.Substring(0, idxComma);
                    }
                    if (idxyDot   >= 0)
                    {
                        CP3.yPos = CP3.yPos.Substring(0, idxyDot);
                    }

                    if (idxyComma >= 0)
                    {
                        CP3.yPos = CP3.yPos.Substring(0, idxyComma);
                    }

                    xPos = CP3.xPos;
                    yPos = CP3.yPos;
                }
                else
                {
                    xPos = "";
                    yPos = "";
                }
            }
        }

        /// <summary>
        /// This function sets the Position coordinats of the Connection Point with iIndex.
        /// </summary>
        /// <param name="iIndex">The Connectionpoint Index</param>
        /// <param name="xPos">X-Position of the Connection Point</param>
        /// <param name="yPos">Y-Position of the Connection Point</param>
        public void SetPos(int iIndex, string xPos, string yPos)
        {
            if (!((iIndex >= 0) && (iIndex <= 2)))
            {
                throw new System.IndexOutOfRangeException("iIndex must be 0, 1 or 2");
            }
            if (iIndex == 0)
            {
                if ((!string.IsNullOrEmpty(xPos)) && (!string.IsNullOrEmpty(yPos)))
                {
                    CP1 = new ConnectionsPointsTypeCP1();
                    CP1.xPos = xPos;
                    CP1.yPos = yPos;
                }
                else
                {
                    CP1 = null;
                }
            }
            else if (iIndex == 1)
            {
                if ((!string.IsNullOrEmpty(xPos)) && (!string.IsNullOrEmpty(yPos)))
                {
                    CP2 = new ConnectionsPointsTypeCP2();
                    CP2.xPos = xPos;
                    CP2.yPos = yPos;
                }
                else
                {
                    CP2 = null;
                }
            }
            else
            {
                if ((!string.IsNullOrEmpty(xPos)) && (!string.IsNullOrEmpty(yPos)))
                {
                    CP3 = new ConnectionsPointsTypeCP3();
                    CP3.xPos = xPos;
                    CP3.yPos = yPos;
                }
                else
                {
                    CP3 = null;
                }
            }
        }
    }
}
