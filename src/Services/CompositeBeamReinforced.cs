/*
 * Computes strength values and geometric checks for a steel beam with a reinforced web opening
 * acting compositely with a concrete slab on a deck, reading every input from one shared
 * WebOpeningsModel. Low-level getters (plate area, net areas, plastic tee shears, stud strength,
 * slab forces) feed the tee-shear methods, which combine into GetVm and GetMaximumShearCapacity,
 * while GetMpc and GetPc feed GetMaximumFlexureCapacity; GetMomentShearInteraction then combines
 * both capacities with the dead-load demands. Most force-producing methods branch on the Units
 * string: "us" uses the stored strengths as they are, "si" divides them by 10, and any other value
 * divides them by 1000. Nothing is cached, so every call recomputes from the model and sees its
 * current values. The bool methods are independent dimension checks that return false at the first
 * limit that fails.
 */
using System;
using System.Linq;
using WebOpeningsManager.Models;

namespace WebOpeningsManager.Services
{
    /// <summary>
    /// Holds no state beyond the model reference. Many getters call each other repeatedly, so one
    /// top-level call can re-evaluate the same sub-results several times.
    /// </summary>
    public class CompositeBeamReinforced
    {
        /// <summary>
        /// Set once in the constructor and only read afterwards. All getters go back to the model's
        /// current values, so changing the model between calls changes later results.
        /// </summary>
        private readonly WebOpeningsModel _webOpeningsModel;

        /// <summary>
        /// The reference is stored without a check; a null model makes every getter throw
        /// NullReferenceException on its first member access.
        /// </summary>
        public CompositeBeamReinforced(WebOpeningsModel webOpeningsModel)
        {
            _webOpeningsModel = webOpeningsModel;
        }

        /// <summary>
        /// Yield force of the whole steel section, Area times BeamFy with the unit divisor. For
        /// example, Area 10 and BeamFy 50 give 500 for "us", 50 for "si" and 0.5 otherwise.
        /// </summary>
        public double GetTMax()
        {
            if(_webOpeningsModel.UnitsVariables.Units == "us")
                return _webOpeningsModel.Properties.Area * _webOpeningsModel.Materials.BeamFy;
            else if(_webOpeningsModel.UnitsVariables.Units == "si")
                return _webOpeningsModel.Properties.Area * _webOpeningsModel.Materials.BeamFy / 10;
            else
                return _webOpeningsModel.Properties.Area * _webOpeningsModel.Materials.BeamFy / 1000;
        }

        /// <summary>
        /// Compressive force of the concrete above the deck: 0.85 f'c times the effective width
        /// times t's. For example, f'c 4, width 60 and t's 4 give 0.85 * 4 * 60 * 4 = 816 for "us".
        /// </summary>
        public double GetCMax()
        {
            if (_webOpeningsModel.UnitsVariables.Units == "us")
                return 0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * GetTPrimeS();
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
                return 0.85 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth * GetTPrimeS();
            else
                return 0.85 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth * GetTPrimeS();
        }

        /// <summary>
        /// Slab thickness minus deck height, for example 6 - 2 = 4. There is no guard, so a deck
        /// deeper than the slab gives a negative value that flows into CMax and Mpc.
        /// </summary>
        public double GetTPrimeS()
        {
            return _webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight;
        }

        /// <summary>
        /// Uses the same expression as GetTPrimeS but is a separate method, and Pc, Pch and Avc
        /// call this one. Editing either method does not change the other.
        /// </summary>
        public double GetTe()
        {
            return _webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight;
        }

        /// <summary>
        /// Finds the moment of the composite section without an opening by comparing the steel
        /// yield force TMax with the concrete force CMax to decide whether the slab or the steel
        /// carries the compression change.
        /// </summary>
        public double GetMpc()       
        {
            var tPrimeS = GetTPrimeS();
            var area = _webOpeningsModel.Properties.Area;
            var TMax = GetTMax();
            var CMax = GetCMax();
            double Mpc = 1;

            // Here the whole steel section yields in tension and a concrete block of depth a
            // balances it. The lever arm runs from the steel mid-depth to the block centroid: d/2
            // + deck height + t's - a/2. Example for "us": TMax 500, f'c 4, width 60 give a = 500
            // / 204 = 2.45; with d 18, deck 2 and t's 4 the arm is 9 + 2 + 4 - 1.23 = 13.77 and
            // Mpc is about 6887.
            if (TMax < CMax)
            {
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    var a = TMax / (0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);

                    Mpc = area * _webOpeningsModel.Materials.BeamFy * (_webOpeningsModel.Properties.Depth / 2 + _webOpeningsModel.Geometry.DeckHeight + tPrimeS - a / 2);
                }else if(_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    var a = TMax / (0.85 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth);

                    Mpc = area * _webOpeningsModel.Materials.BeamFy / 10 * (_webOpeningsModel.Properties.Depth / 2 + _webOpeningsModel.Geometry.DeckHeight + tPrimeS - a / 2);
                }
                else
                {
                    var a = TMax / (0.85 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth);

                    Mpc = area * _webOpeningsModel.Materials.BeamFy / 1000 * (_webOpeningsModel.Properties.Depth / 2 + _webOpeningsModel.Geometry.DeckHeight + tPrimeS - a / 2);
                }
                
            }
            else if(TMax > CMax)
            {
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                {
                    // Example: steel yield force 500 and concrete force 300 give alpha 100, i.e.
                    // 100 of the steel goes from tension into compression.
                    var alpha = (area * _webOpeningsModel.Materials.BeamFy - 0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * tPrimeS) / 2;
                    // pFlange is the yield force of one full flange, Bf * Tf * Fy, used to decide
                    // whether alpha stays within the top flange.
                    var pFlange = (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf * _webOpeningsModel.Materials.BeamFy);
                    // HCG is the distance from the top of the steel to the middle of the concrete
                    // above the deck, deck height plus t's/2; for example 2 + 4/2 = 4.
                    var HCG = _webOpeningsModel.Geometry.DeckHeight + tPrimeS / 2;

                    // If that compressed force fits inside the top flange (Bf * Tf * Fy), d1 is
                    // the depth of flange it occupies. Otherwise the whole flange yields and the
                    // remainder, pw, extends into the web to depth pw / (Tw * Fy).
                    if (alpha < pFlange)
                    {
                        // d1 is the depth of flange needed to carry alpha at yield over the flange
                        // width Bf. For example, alpha 100 with Bf 10 and Fy 50 gives d1 = 0.2.
                        var d1 = alpha / (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Materials.BeamFy);

                        // Moments are taken about the steel mid-depth: CMax acts at d/2 + HCG
                        // above it, and the flange compression acts at d/2 - d1/2. The factor 2
                        // counts alpha once as lost tension and once as added compression.
                        Mpc = CMax * (_webOpeningsModel.Properties.Depth / 2 + HCG) + 2 * (alpha) * (_webOpeningsModel.Properties.Depth / 2 - d1 / 2);
                    }else if(alpha > pFlange)
                    {
                        // pw is the compression left for the web once both flange forces and CMax
                        // are subtracted from the steel yield force, halved the same way as alpha.
                        // d2 is the web depth it needs at yield over thickness Tw.
                        var pw = (area * _webOpeningsModel.Materials.BeamFy - CMax - 2 * pFlange) / 2;
                        var d2 = pw / (_webOpeningsModel.Properties.Tw * _webOpeningsModel.Materials.BeamFy);

                        // The flange force acts at its own mid-thickness, d/2 - Tf/2, and the web
                        // force at the middle of d2 below the flange, d/2 - Tf - d2/2.
                        Mpc = CMax * (_webOpeningsModel.Properties.Depth / 2 + HCG) + 2 * pFlange * (_webOpeningsModel.Properties.Depth / 2 - _webOpeningsModel.Properties.Tf / 2) +
                            2 * pw * (_webOpeningsModel.Properties.Depth / 2 - _webOpeningsModel.Properties.Tf - d2 / 2);
                    }
                }else if(_webOpeningsModel.UnitsVariables.Units == "si")
                {
                    // This branch repeats the "us" formulas with every strength divided by 10;
                    // lengths such as HCG, d1 and d2 are not scaled.
                    var alpha = (area * _webOpeningsModel.Materials.BeamFy / 10 - 0.85 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth * tPrimeS) / 2;
                    var pFlange = (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf * _webOpeningsModel.Materials.BeamFy / 10);
                    var HCG = _webOpeningsModel.Geometry.DeckHeight + tPrimeS / 2;

                    if (alpha < pFlange)
                    {
                        var d1 = alpha / (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Materials.BeamFy / 10);

                        Mpc = CMax * (_webOpeningsModel.Properties.Depth / 2 + HCG) + 2 * (alpha) * (_webOpeningsModel.Properties.Depth / 2 - d1 / 2);
                    }
                    else if (alpha > pFlange)
                    {
                        var pw = (area * _webOpeningsModel.Materials.BeamFy / 10 - CMax - 2 * pFlange) / 2;
                        var d2 = pw / (_webOpeningsModel.Properties.Tw * _webOpeningsModel.Materials.BeamFy / 10);

                        Mpc = CMax * (_webOpeningsModel.Properties.Depth / 2 + HCG) + 2 * pFlange * (_webOpeningsModel.Properties.Depth / 2 - _webOpeningsModel.Properties.Tf / 2) +
                            2 * pw * (_webOpeningsModel.Properties.Depth / 2 - _webOpeningsModel.Properties.Tf - d2 / 2);
                    }
                }
                else
                {
                    // This branch repeats the "us" formulas with every strength divided by 1000.
                    var alpha = (area * _webOpeningsModel.Materials.BeamFy / 1000 - 0.85 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth * tPrimeS) / 2;
                    var pFlange = (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf * _webOpeningsModel.Materials.BeamFy / 1000);
                    var HCG = _webOpeningsModel.Geometry.DeckHeight + tPrimeS / 2;

                    if (alpha < pFlange)
                    {
                        var d1 = alpha / (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Materials.BeamFy / 1000);

                        Mpc = CMax * (_webOpeningsModel.Properties.Depth / 2 + HCG) + 2 * (alpha) * (_webOpeningsModel.Properties.Depth / 2 - d1 / 2);
                    }
                    else if (alpha > pFlange)
                    {
                        var pw = (area * _webOpeningsModel.Materials.BeamFy / 1000 - CMax - 2 * pFlange) / 2;
                        var d2 = pw / (_webOpeningsModel.Properties.Tw * _webOpeningsModel.Materials.BeamFy / 1000);

                        Mpc = CMax * (_webOpeningsModel.Properties.Depth / 2 + HCG) + 2 * pFlange * (_webOpeningsModel.Properties.Depth / 2 - _webOpeningsModel.Properties.Tf / 2) +
                            2 * pw * (_webOpeningsModel.Properties.Depth / 2 - _webOpeningsModel.Properties.Tf - d2 / 2);
                    }
                }
            }

            return Mpc;
        }

        /// <summary>
        /// Area of one reinforcing plate. GetDeltaAs subtracts it twice, and GetPr and
        /// GetRequiredWeldSize use it once.
        /// </summary>
        public double GetAr()
        {
            return _webOpeningsModel.Geometry.PlateWidth * _webOpeningsModel.Geometry.PlateThickness;
        }

        /// <summary>
        /// Stud strength is 0.5 * Asc * sqrt(f'c * Ec), where Ec is derived from f'c with a
        /// unit-specific coefficient. Example for "us": a 0.75 stud gives Asc 0.442; f'c 4 gives Ec
        /// = 57 * sqrt(4000) = 3605, sqrt(4 * 3605) = 120.1, and Qn is about 26.5.
        /// </summary>
        public double GetQn()
        {
            // asc is the cross-sectional area of one stud shank, taken from its diameter.
            var asc = Math.PI / 4 * Math.Pow(_webOpeningsModel.Geometry.StudDiameter, 2);

            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                var ec = 57 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc * 1000);

                return 0.5 * asc * Math.Sqrt(_webOpeningsModel.Materials.SlabFc * ec);
            }
            else if(_webOpeningsModel.UnitsVariables.Units == "si")
            {
                // For "si" both f'c and Ec are divided by 10 inside the square root after Ec is
                // computed from the unscaled f'c.
                var ec = 4700 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc);

                return 0.5 * asc * Math.Sqrt(_webOpeningsModel.Materials.SlabFc / 10 * ec / 10);
            }
            else
            {
                var ec = 15100 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc);

                return 0.5 * asc * Math.Sqrt(_webOpeningsModel.Materials.SlabFc / 1000 * ec / 1000);
            }
        }

        /// <summary>
        /// Moment capacity at the opening. Both branches are capped at Mpc by Math.Min, so the
        /// result never exceeds the moment computed for the section without an opening.
        /// </summary>
        public double GetMaximumFlexureCapacity()
        {
            var TMax = GetTMax();
            var CMax = GetCMax();
            // The net-area values and Pc are computed once here. The concrete block depth a
            // derived from Pc is used only in the TMax > CMax branch.
            var dAs = GetDeltaAs();
            var Asn = GetAsn();
            var Pc = GetPc();
            double a;

            if (_webOpeningsModel.UnitsVariables.Units == "us")
                a = Pc / (0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
            else if(_webOpeningsModel.UnitsVariables.Units== "si")
                a = Pc / (0.85 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth);
            else
                a = Pc / (0.85 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth);

            var Mpc = GetMpc();
            var Mpno = 0d;

            // Equality goes to this branch here, while GetMpc assigns only on strict inequality.
            if (TMax <= CMax)
            {
                // Mpc * (Asn/Area + Fy * dAs * e / Mpc) equals Mpc * Asn/Area + Fy * dAs * e.
                // Example: Mpc 6887, Asn 8, Area 10, e 0 give 0.8 * 6887 = 5510, below the cap.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                    Mpno = Math.Min(Mpc * (Asn / _webOpeningsModel.Properties.Area + _webOpeningsModel.Materials.BeamFy * dAs *
                        _webOpeningsModel.Geometry.Eccentricity / Mpc), Mpc);
                else if(_webOpeningsModel.UnitsVariables.Units == "si")
                    Mpno = Math.Min(Mpc * (Asn / _webOpeningsModel.Properties.Area + _webOpeningsModel.Materials.BeamFy / 10 * dAs *
                        _webOpeningsModel.Geometry.Eccentricity / Mpc), Mpc);
                else
                    Mpno = Math.Min(Mpc * (Asn / _webOpeningsModel.Properties.Area + _webOpeningsModel.Materials.BeamFy / 1000 * dAs *
                        _webOpeningsModel.Geometry.Eccentricity / Mpc), Mpc);
            }
            else if (TMax > CMax)
            {
                // This sum is the net steel force at half the depth, the eccentric-hole term, and
                // Pc acting at slab thickness minus half the block depth a.
                if (_webOpeningsModel.UnitsVariables.Units == "us")
                    Mpno = Math.Min(_webOpeningsModel.Materials.BeamFy * Asn * _webOpeningsModel.Properties.Depth / 2 + _webOpeningsModel.Materials.BeamFy * dAs *
                        _webOpeningsModel.Geometry.Eccentricity + Pc * (_webOpeningsModel.Geometry.SlabThickness - a / 2), Mpc);
                else if (_webOpeningsModel.UnitsVariables.Units == "si")
                    Mpno = Math.Min(_webOpeningsModel.Materials.BeamFy / 10 * Asn * _webOpeningsModel.Properties.Depth / 2 + _webOpeningsModel.Materials.BeamFy / 10 * dAs *
                        _webOpeningsModel.Geometry.Eccentricity + Pc * (_webOpeningsModel.Geometry.SlabThickness - a / 2), Mpc);
                else
                    Mpno = Math.Min(_webOpeningsModel.Materials.BeamFy / 1000 * Asn * _webOpeningsModel.Properties.Depth / 2 + _webOpeningsModel.Materials.BeamFy / 1000 * dAs *
                        _webOpeningsModel.Geometry.Eccentricity + Pc * (_webOpeningsModel.Geometry.SlabThickness - a / 2), Mpc);
            }

            return Mpno;
        }

        public double GetPhi()
        {
            // Returned as a constant for every Units and design method.
            return 0.85;
        }

        public double GetOmega()
        {
            // Returned as a constant for every Units and design method.
            return 1.67;
        }

        /// <summary>
        /// Web area removed by the opening (height times Tw), less the area of two plates. For
        /// example, height 12 and Tw 0.5 give 6; with Ar 1 the result is 4. A negative result makes
        /// Asn larger than Area.
        /// </summary>
        public double GetDeltaAs()
        {
            return _webOpeningsModel.Geometry.OpeningHeight * _webOpeningsModel.Properties.Tw - 2 * GetAr();
        }

        /// <summary>
        /// The three-way minimum is the smallest of concrete crushing over Te, StudsToSupport times
        /// Qn, and net steel yield Fy * Asn. Math.Max then raises it to at least Fy * (0.75 * Tw *
        /// d - dAs). Example: Tw 0.5, d 18, dAs 4, Fy 50 give a floor of 50 * 2.75 = 137.5.
        /// </summary>
        public double GetPc()
        {
            if (_webOpeningsModel.UnitsVariables.Units == "us")
                return Math.Max(Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * GetTe(),
                        _webOpeningsModel.Geometry.StudsToSupport * GetQn()),
                        _webOpeningsModel.Materials.BeamFy * GetAsn()),
                        _webOpeningsModel.Materials.BeamFy * (0.75 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth - GetDeltaAs()));
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
                return Math.Max(Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth * GetTe(),
                        _webOpeningsModel.Geometry.StudsToSupport * GetQn()),
                        _webOpeningsModel.Materials.BeamFy / 10 * GetAsn()),
                        _webOpeningsModel.Materials.BeamFy / 10 * (0.75 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth - GetDeltaAs()));
            else
                return Math.Max(Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth * GetTe(),
                        _webOpeningsModel.Geometry.StudsToSupport * GetQn()),
                        _webOpeningsModel.Materials.BeamFy / 1000 * GetAsn()),
                        _webOpeningsModel.Materials.BeamFy / 1000 * (0.75 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth - GetDeltaAs()));
        }

        /// <summary>
        /// The plate force is the smaller of plate yield Fy * Ar and the web shear yield over half
        /// the opening width, Fy * Tw * a0/2/sqrt(3). Example: Fy 50 and Ar 1 give 50; Tw 0.5 and
        /// a0 24 give 173.2; so Pr = 50.
        /// </summary>
        public double GetPr()
        {
            double Pr;

            if (_webOpeningsModel.UnitsVariables.Units == "us")
                Pr = Math.Min(_webOpeningsModel.Materials.BeamFy * GetAr(),
                    _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.OpeningWidth / 2 / Math.Sqrt(3));
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
                Pr = Math.Min(_webOpeningsModel.Materials.BeamFy / 10 * GetAr(),
                    _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.OpeningWidth / 2 / Math.Sqrt(3));
            else
                Pr = Math.Min(_webOpeningsModel.Materials.BeamFy / 1000 * GetAr(),
                    _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.OpeningWidth / 2 / Math.Sqrt(3));

            return Pr;
        }

        public double GetDrb()
        {
            // The plate force's lever arm inside the bottom tee is Sb minus half the plate
            // thickness, for example 5 - 0.25 = 4.75.
            return _webOpeningsModel.Geometry.Sb - _webOpeningsModel.Geometry.PlateThickness / 2;
        }

        public double GetDrt()
        {
            // The top-tee lever arm uses the same rule with St.
            return _webOpeningsModel.Geometry.St - _webOpeningsModel.Geometry.PlateThickness / 2;
        }

        /// <summary>
        /// Shear yield of the bottom-tee web, Fy * Tw * Sb / sqrt(3). Example for "us": 50 * 0.5 *
        /// 5 / 1.732 = 72.2.
        /// </summary>
        public double GetVpB()
        {
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                return _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.Sb / Math.Sqrt(3);
            }else if(_webOpeningsModel.UnitsVariables.Units == "si")
            {
                return _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.Sb / Math.Sqrt(3);
            }
            else
            {
                return _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.Sb / Math.Sqrt(3);
            }
        }

        /// <summary>
        /// Dimensionless plate-moment term for the bottom tee. With Pr 50, drb 4.75, Vpb 72.2 and
        /// Sb 5 it is 475 / 361 = 1.32. Sb of zero divides by zero.
        /// </summary>
        public double GetUb()
        {
            var Pr = GetPr();
            var drb = GetDrb();
            var Vpb = GetVpB();

            return 2 * Pr * drb / (Vpb * _webOpeningsModel.Geometry.Sb);
        }

        /// <summary>
        /// The shear reduction factor is capped at 1 by Math.Min, so a tee never exceeds its
        /// plastic shear Vpb. Sbo is Sb minus the plate area spread over the flange width;
        /// aspectRatio is the opening width divided by Sbo.
        /// </summary>
        public double GetAvb()
        {
            var Ar = GetAr();
            var Ub = GetUb();
            var Sbo = _webOpeningsModel.Geometry.Sb - Ar / 2 / _webOpeningsModel.Properties.Bf;
            var aspectRatio = _webOpeningsModel.Geometry.OpeningWidth / Sbo;

            // Example: Ub 0 and aspectRatio 2 give (2.449 + 0) / (2 + 1.732) = 0.656.
            return Math.Min((Math.Sqrt(6) + Ub) / (aspectRatio + Math.Sqrt(3)), 1);
        }

        /// <summary>
        /// The bottom-tee shear is its plastic shear scaled by the reduction factor Avb.
        /// </summary>
        public double GetMaximumShearCapacityBottomTee()
        {
            var Vpb = GetVpB();
            var Avb = GetAvb();

            return Vpb * Avb;
        }

        /// <summary>
        /// The string comparison is exact and case-sensitive; any other value, including null,
        /// selects the parallel-rib formulas.
        /// </summary>
        public double GetMaximumShearCapacityTopTee()
        {
            if (_webOpeningsModel.Geometry.DeckOrientation == "Transverse")
            {
                return GetMaximumShearCapacityTopTeeRibsTransverse();
            }
            else
            {
                return GetMaximumShearCapacityTopTeeRibsParallel();
            }
        }

        public double GetVpt()
        {
            // Same shear yield as GetVpB but over the top-tee depth St.
            if (_webOpeningsModel.UnitsVariables.Units == "us")
                return _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.St / Math.Sqrt(3);
            else if(_webOpeningsModel.UnitsVariables.Units == "si")
                return _webOpeningsModel.Materials.BeamFy / 10 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.St / Math.Sqrt(3);
            else
                return _webOpeningsModel.Materials.BeamFy / 1000 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.St / Math.Sqrt(3);
        }

        public double GetAsn()
        {
            // Net steel area at the opening; for example Area 10 and dAs 4 give 8.
            return _webOpeningsModel.Properties.Area - GetDeltaAs();
        }

        public double GetAst()
        {
            // Half the net area less Eccentricity times Tw. For example, Asn 8, e 0.5 and Tw 0.5
            // give 4 - 0.25 = 3.75, so a positive eccentricity shrinks the top tee.
            return GetAsn() / 2 - _webOpeningsModel.Geometry.Eccentricity * _webOpeningsModel.Properties.Tw;
        }

        public double GetPch()
        {
            // The choice always uses the transverse-rib Ut, whatever DeckOrientation holds.
            var Ut = GetUtRibsTransverse();
            var Pch = 0d;

            if (Ut <= _webOpeningsModel.Geometry.Vt)
            {
                Pch = GetPch1();
            }
            else if (Ut > _webOpeningsModel.Geometry.Vt)
            {
                Pch = GetPchWhenUtGreaterThanVt();
            }

            return Pch;
        }

        public double GetPcl()
        {
            var Ut = GetUtRibsTransverse();
            var Pcl = 0d;

            if (Ut <= _webOpeningsModel.Geometry.Vt)
            {
                Pcl = GetPcl1();
            }else if(Ut > _webOpeningsModel.Geometry.Vt)
            {
                Pcl = GetPclWhenUtGreaterThanVt();
            }

            return Pcl;
        }

        /// <summary>
        /// First evaluates Ut with the Pch1/Pcl1 forces. Only when that exceeds Vt is it recomputed
        /// with the alternative slab forces. The second value is returned as is and may still
        /// exceed Vt.
        /// </summary>
        public double GetUt()
        {
            var Ut = 0d;

            if (_webOpeningsModel.Geometry.DeckOrientation == "Transverse")
            {
                Ut = GetUtRibsTransverse();

                if (Ut <= _webOpeningsModel.Geometry.Vt)
                    return Ut;
                else if(Ut > _webOpeningsModel.Geometry.Vt)
                    Ut = GetUtRibsTransverseWhenUtGreaterThanVt();
            }
            else
            {
                Ut = GetUtRibsParallel();

                if (Ut <= _webOpeningsModel.Geometry.Vt)
                    return Ut;
                else if (Ut > _webOpeningsModel.Geometry.Vt)
                    Ut = GetUtRibsParallelWhenUtGreaterThanVt();
            }

            return Ut;
        }

        /// <summary>
        /// Uses the same Ut test as GetUt, so the chosen Avt formula matches the case GetUt
        /// reports.
        /// </summary>
        public double GetAvt()
        {
            var Avt = 0d;

            if (_webOpeningsModel.Geometry.DeckOrientation == "Transverse")
            {
                var Ut = GetUtRibsTransverse();

                if (Ut <= _webOpeningsModel.Geometry.Vt)
                    Avt = GetAvtRibsTransverse();
                else if (Ut > _webOpeningsModel.Geometry.Vt)
                    Avt = GetAvtRibsTransverseWhenUtGreaterThanVt();
            }
            else
            {
                var Ut = GetUtRibsParallel();

                if (Ut <= _webOpeningsModel.Geometry.Vt)
                    Avt = GetAvtRibsParallel();
                else if (Ut > _webOpeningsModel.Geometry.Vt)
                    Avt = GetAvtRibsParallelWhenUtGreaterThanVt();
            }

            return Avt;
        }

        /// <summary>
        /// Slab force at the high-moment end of the opening: the smallest of concrete crushing over
        /// Te, the stud capacity to the support, and yield of the top-tee net area Ast.
        /// </summary>
        public double GetPch1()
        {
            var Qn = GetQn();
            var Te = GetTe();
            var Ast = GetAst();

            if (_webOpeningsModel.UnitsVariables.Units == "us")
                return Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * Te,
                    _webOpeningsModel.Geometry.StudsToSupport * Qn), _webOpeningsModel.Materials.BeamFy * Ast);
            else if(_webOpeningsModel.UnitsVariables.Units == "si")
                return Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth * Te,
                    _webOpeningsModel.Geometry.StudsToSupport * Qn), _webOpeningsModel.Materials.BeamFy / 10 * Ast);
            else
                return Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth * Te,
                    _webOpeningsModel.Geometry.StudsToSupport * Qn), _webOpeningsModel.Materials.BeamFy / 1000 * Ast);
        }

        /// <summary>
        /// The low-end force is the high-end force less the strength of the N0 studs over the
        /// opening, floored at zero. Example: Pch 100, N0 2, Qn 26.5 give 47.
        /// </summary>
        public double GetPcl1()
        {
            var Qn = GetQn();

            return Math.Max(GetPch1() - GetN0() * Qn, 0);
        }

        /// <summary>
        /// Same as GetPch1 except that the steel limit is Fy times the flange outstand area Tf *
        /// (Bf - Tw) plus one plate area.
        /// </summary>
        public double GetPchWhenUtGreaterThanVt()
        {
            var Qn = GetQn();
            var Te = GetTe();
            var Ar = GetAr();

            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                return Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * Te,
                    _webOpeningsModel.Geometry.StudsToSupport * Qn),
                    _webOpeningsModel.Materials.BeamFy * (_webOpeningsModel.Properties.Tf * (_webOpeningsModel.Properties.Bf - _webOpeningsModel.Properties.Tw) + Ar));
            }else if(_webOpeningsModel.UnitsVariables.Units == "si")
            {
                return Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth * Te,
                    _webOpeningsModel.Geometry.StudsToSupport * Qn),
                    _webOpeningsModel.Materials.BeamFy / 10 * (_webOpeningsModel.Properties.Tf * (_webOpeningsModel.Properties.Bf - _webOpeningsModel.Properties.Tw) + Ar));
            }
            else
            {
                return Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth * Te,
                    _webOpeningsModel.Geometry.StudsToSupport * Qn),
                    _webOpeningsModel.Materials.BeamFy / 1000 * (_webOpeningsModel.Properties.Tf * (_webOpeningsModel.Properties.Bf - _webOpeningsModel.Properties.Tw) + Ar));
            }
                
        }

        public double GetPclWhenUtGreaterThanVt()
        {
            var Qn = GetQn();

            return Math.Max(GetPchWhenUtGreaterThanVt() - GetN0() * Qn, 0);
        }

        /// <summary>
        /// Counts the studs over the opening as width / (16 * stud diameter) - 1, with a minimum of
        /// 1. Convert.ToInt32 rounds half to even: a0 30 with diameter 0.75 gives 1.5 -&gt; 2, and
        /// a0 42 gives 2.5 -&gt; 2. A zero diameter makes the quotient infinite, and the conversion
        /// throws OverflowException.
        /// </summary>
        public int GetN0()
        {
            return Math.Max(1,
                Convert.ToInt32(_webOpeningsModel.Geometry.OpeningWidth / (16 * _webOpeningsModel.Geometry.StudDiameter) - 1)
                );
        }

        /// <summary>
        /// With ribs parallel, the low-end stress block is spread over 0.45 times the effective
        /// width (lowEndWidth). In the transverse case the full width is used and the block is
        /// offset by the deck height.
        /// </summary>
        public double GetUtRibsParallel()
        {
            var Pch = GetPch1();
            var Pcl = GetPcl1();
            var lowEndWidth = 0.45 * _webOpeningsModel.Geometry.EffectiveWidth;
            double dh, dl;

            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                // dh is the lever arm from the slab top to the high-end stress block
                // centroid: 1.7 = 2 * 0.85, so this subtracts half the block depth.
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
                // dl is half the depth of the low-end concrete block over the reduced width and is
                // not offset from the slab top.
                dl = Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc * lowEndWidth);
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth);
                dl = Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * lowEndWidth);
            }
            else
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth);
                dl = Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * lowEndWidth);
            }

            var Pr = GetPr();
            var drt = GetDrt();
            var vpt = GetVpt();

            // The lever-arm sum of the plate couple and the two slab forces, divided by Vpt * St,
            // gives a dimensionless value that callers compare with Geometry.Vt. St of zero
            // divides by zero.
            return (2 * Pr * drt + Pch * dh - Pcl * dl) / (vpt * _webOpeningsModel.Geometry.St);
        }

        /// <summary>
        /// Transverse-rib version of the top-tee term. It uses the same high-end block as the
        /// parallel case but puts the low-end block below the deck.
        /// </summary>
        public double GetUtRibsTransverse()
        {
            var tPrimeS = GetTPrimeS();
            var Pch = GetPch1();
            var Pcl = GetPcl1();
            double dh, dl;

            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
                // SlabThickness - tPrimeS equals DeckHeight, so dl is the deck height plus half
                // the low-end block depth over the full effective width.
                dl = _webOpeningsModel.Geometry.SlabThickness - tPrimeS + Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
            }
            else if(_webOpeningsModel.UnitsVariables.Units == "si")
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth);
                dl = _webOpeningsModel.Geometry.SlabThickness - tPrimeS + Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth);
            }
            else
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth);
                dl = _webOpeningsModel.Geometry.SlabThickness - tPrimeS + Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth);
            }

            var Pr = GetPr();
            var drt = GetDrt();
            var vpt = GetVpt();

            return (2 * Pr * drt + Pch * dh - Pcl * dl) / (vpt * _webOpeningsModel.Geometry.St);
        }

        /// <summary>
        /// Parallel-rib formula repeated with the alternative slab forces from
        /// GetPchWhenUtGreaterThanVt and GetPclWhenUtGreaterThanVt.
        /// </summary>
        public double GetUtRibsParallelWhenUtGreaterThanVt()
        {
            var Pch = GetPchWhenUtGreaterThanVt();
            var Pcl = GetPclWhenUtGreaterThanVt();
            var lowEndWidth = 0.45 * _webOpeningsModel.Geometry.EffectiveWidth;
            double dh, dl;

            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
                dl = Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc * lowEndWidth);
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth);
                dl = Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * lowEndWidth);
            }
            else
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth);
                dl = Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * lowEndWidth);
            }

            var Pr = GetPr();
            var drt = GetDrt();
            var vpt = GetVpt();

            return (2 * Pr * drt + Pch * dh - Pcl * dl) / (vpt * _webOpeningsModel.Geometry.St);
        }

        /// <summary>
        /// Transverse-rib formula repeated with the alternative slab forces.
        /// </summary>
        public double GetUtRibsTransverseWhenUtGreaterThanVt()
        {
            var tPrimeS = GetTPrimeS();
            var Pch = GetPchWhenUtGreaterThanVt();
            var Pcl = GetPclWhenUtGreaterThanVt();
            double dh, dl;

            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
                dl = _webOpeningsModel.Geometry.SlabThickness - tPrimeS + Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth);
                dl = _webOpeningsModel.Geometry.SlabThickness - tPrimeS + Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth);
            }
            else
            {
                dh = _webOpeningsModel.Geometry.SlabThickness - Pch / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth);
                dl = _webOpeningsModel.Geometry.SlabThickness - tPrimeS + Pcl / (1.7 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth);
            }

            var Pr = GetPr();
            var drt = GetDrt();
            var vpt = GetVpt();

            return (2 * Pr * drt + Pch * dh - Pcl * dl) / (vpt * _webOpeningsModel.Geometry.St);
        }

        /// <summary>
        /// Same reduction formula as GetAvb, using the top-tee depth and the transverse Ut.
        /// Example: St 6, Ar 1 and Bf 10 give Sto = 6 - 0.05 = 5.95.
        /// </summary>
        public double GetAvtRibsTransverse()
        {
            var Ar = GetAr();
            var Ut = GetUtRibsTransverse();
            var Sto = _webOpeningsModel.Geometry.St - Ar / 2 / _webOpeningsModel.Properties.Bf;
            var aspectRatio = _webOpeningsModel.Geometry.OpeningWidth / Sto;

            return Math.Min((Math.Sqrt(6) + Ut) / (aspectRatio + Math.Sqrt(3)), 1);
        }

        /// <summary>
        /// Within this class it is reached only after the transverse Ut exceeds Vt.
        /// </summary>
        public double GetAvtRibsTransverseWhenUtGreaterThanVt()
        {
            return Math.Max(GetUtRibsTransverseWhenUtGreaterThanVt() / _webOpeningsModel.Geometry.Vt, 1);
        }

        /// <summary>
        /// Same as GetAvtRibsTransverse but with the parallel-rib Ut.
        /// </summary>
        public double GetAvtRibsParallel()
        {
            var Ar = GetAr();
            var Ut = GetUtRibsParallel();
            var Sto = _webOpeningsModel.Geometry.St - Ar / 2 / _webOpeningsModel.Properties.Bf;
            var aspectRatio = _webOpeningsModel.Geometry.OpeningWidth / Sto;

            return Math.Min((Math.Sqrt(6) + Ut) / (aspectRatio + Math.Sqrt(3)), 1);
        }

        /// <summary>
        /// Within this class it is reached only after the parallel-rib Ut exceeds Vt.
        /// </summary>
        public double GetAvtRibsParallelWhenUtGreaterThanVt()
        {
            return Math.Max(GetUtRibsParallelWhenUtGreaterThanVt() / _webOpeningsModel.Geometry.Vt, 1);
        }

        public double GetAvc()
        {
            // Concrete shear area, 3 * slab thickness * Te. For example 3 * 6 * 4 = 72.
            return 3 * _webOpeningsModel.Geometry.SlabThickness * GetTe();
        }

        /// <summary>
        /// The top-tee shear is the reduced steel shear Vpt * Avt, capped by Vpt plus a concrete
        /// term 0.11 * sqrt(f'c) * Avc. Example for "us": Vpt 86.6, Avt 0.7, f'c 4, Avc 72 give
        /// min(60.6, 86.6 + 15.8) = 60.6.
        /// </summary>
        public double GetMaximumShearCapacityTopTeeRibsTransverse()
        {
            var Vpt = GetVpt();
            var Ut = GetUtRibsTransverse();
            var Avt = 0d;

            if (Ut <= _webOpeningsModel.Geometry.Vt)
            {
                Avt = GetAvtRibsTransverse();
            }
            else if (Ut > _webOpeningsModel.Geometry.Vt)
            {
                Avt = GetAvtRibsTransverseWhenUtGreaterThanVt();
            }

            var Avc = GetAvc();
            double Vmt;

            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                Vmt = Math.Min(Vpt * Avt, Vpt + 0.11 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc) * Avc);
            }
            else if(_webOpeningsModel.UnitsVariables.Units == "si")
            {
                // Vpt is already unit-scaled by GetVpt, so only f'c under the root is divided
                // here.
                Vmt = Math.Min(Vpt * Avt, Vpt + 0.11 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc / 10) * Avc);
            }
            else
            { 
                Vmt = Math.Min(Vpt * Avt, Vpt + 0.11 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc / 1000) * Avc);
            }
            

            return Vmt;
        }

        public double GetMaximumShearCapacityTopTeeRibsParallel()
        {
            var Vpt = GetVpt();
            var Ut = GetUtRibsParallel();
            var Avt = 0d;

            if (Ut <= _webOpeningsModel.Geometry.Vt)
            {
                Avt = GetAvtRibsParallel();
            }
            else if (Ut > _webOpeningsModel.Geometry.Vt)
            {
                Avt = GetAvtRibsParallelWhenUtGreaterThanVt();
            }

            var Avc = GetAvc();
            double Vmt;

            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                Vmt = Math.Min(Vpt * Avt, Vpt + 0.11 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc) * Avc);
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                Vmt = Math.Min(Vpt * Avt, Vpt + 0.11 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc / 10) * Avc);
            }
            else
            {
                Vmt = Math.Min(Vpt * Avt, Vpt + 0.11 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc / 1000) * Avc);
            }
            
            return Vmt;
        }

        /// <summary>
        /// The unfactored sum of both tee shears, used by the web slenderness check.
        /// </summary>
        public double GetVm()
        {
            var Vmb = GetMaximumShearCapacityBottomTee();
            var Vmt = GetMaximumShearCapacityTopTee();
            
            return Vmb + Vmt;
        }

        public double GetMaximumShearCapacity()
        {
            var Vmb = GetMaximumShearCapacityBottomTee();
            var Vmt = GetMaximumShearCapacityTopTee();

            // The comparison is exact, so only the string "ASD" takes this branch and every other
            // value takes the second.
            if (_webOpeningsModel.Loads.DesignMethod == "ASD")
            {
                var Omega = GetOmega();
                Omega = 1;

                return (Vmb + Vmt) / Omega;
            }
            else
            {
                var Phi = GetPhi();
                Phi = 1;

                return (Vmb + Vmt) * Phi;
            }
        }

        /// <summary>
        /// Moment-shear interaction as a sum of cubes of the demand-to-capacity ratios.
        /// </summary>
        public double GetMomentShearInteraction()
        {
            // Both demand ratios use the dead-load shear and moment from Loads. Example: ratios
            // 0.8 and 0.6 give 0.512 + 0.216 = 0.728.
            if(_webOpeningsModel.Loads.DesignMethod == "ASD")
            {
                return Math.Pow(_webOpeningsModel.Loads.Shear_Dead / GetMaximumShearCapacity(), 3) +
                    Math.Pow(_webOpeningsModel.Loads.Moment_Dead /GetMaximumFlexureCapacity(), 3);
            }
            else
            {
                return Math.Pow(_webOpeningsModel.Loads.Shear_Dead / GetMaximumShearCapacity(),3) + 
                    Math.Pow(_webOpeningsModel.Loads.Moment_Dead /GetMaximumFlexureCapacity(),3);
            }
        }

        public bool GetWidthToThicknessRatioOfCompressionFlange()
        {
            // Half the flange width over its thickness is compared with a unit-dependent limit.
            // Example: Bf 10 and Tf 0.5 give 10, while 65 / sqrt(50) = 9.19, so the check returns
            // false.
            var bOverT = _webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf);
            var Limit = 0d;

            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                Limit = 65 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            }else if(_webOpeningsModel.UnitsVariables.Units == "si")
            {
                Limit = 170 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            }
            else
            {
                Limit = 542 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            }

            if (bOverT <= Limit)
                return true;
            else
                return false;
        }

        /// <summary>
        /// hOverTw is the clear web slenderness h/tw. It first must not exceed the 520 / sqrt(Fy)
        /// limit; within it, the 420 / sqrt(Fy) split decides which opening aspect and shear limits
        /// apply.
        /// </summary>
        public bool GetWidthToThicknessRatioOfBeamWeb()
        {
            var value = false;
            // The clear web depth is d minus both flanges. Example: (18 - 1) / 0.5 = 34.
            var hOverTw = (_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw;
            var Vm = GetVm();
            // Vn is the plastic shear of the full unperforated web, with the unit divisor of the
            // tee shears.
            var Vn = _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3) /
                (_webOpeningsModel.UnitsVariables.Units == "us" ? 1 : _webOpeningsModel.UnitsVariables.Units == "si" ? 10 : 1000);
            double Vpt, Phi, Vl;

            Vpt = GetVpt();

            Phi = 1;
            // With Phi fixed at 1 the first term is zero, so after the next line Vl is Vm - Vpt or
            // 0, whichever is larger.
            Vl = Math.Max(Vpt * (1 / Phi - 1), Vm - Vpt);

            Vl = Math.Max(Vl, 0);

            // These limits divide by sqrt(BeamFy) without the unit divisor used for forces. For Fy
            // 50 they are 73.5 and 59.4.
            var sqrtFy = Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            var firstCriterion = 520 / sqrtFy;
            var secondCriterion = 420 / sqrtFy;

            value = hOverTw <= firstCriterion;

            if (value == false)
                return value;

            // For stockier webs an opening aspect up to 3.0 is allowed, and Vm must stay below two
            // thirds of the full-web shear plus Vl.
            if (hOverTw <= secondCriterion && hOverTw <= firstCriterion)
                value = (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 3.0) && Vm < 2.0 / 3.0 * Vn + Vl;

            // For webs between the two limits the aspect is held to 2.2 and Vm must stay below
            // 0.45 Vn.
            if (hOverTw > secondCriterion && hOverTw <= firstCriterion)
                value = (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 2.2) && Vm < 0.45 * Vn;

            return value;

        }

        public bool GetOpeningDimensions()
        {
            var value = false;
            // Opening height must stay under 0.7 of the beam depth before the combined aspect test
            // runs.
            value = _webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth < 0.7;

            if (!value)
                return value;

            // Example: height 12, depth 18 and width 24 give 2 + 6 * 0.667 = 6.0, which is not
            // below 5.6, so the check fails.
            value = _webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight +
                6 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth) < 5.6;

            return value;
        }

        public bool GetTeeDimensions()
        {
            var value = false;
            // Checks run in order and the first failure returns false. With depth 18, St must be
            // at least 2.7 and Sb at least 2.16.
            value = _webOpeningsModel.Geometry.St >= 0.15 * _webOpeningsModel.Properties.Depth;
            if (!value)
                return value;

            value = _webOpeningsModel.Geometry.Sb >= 0.12 * _webOpeningsModel.Properties.Depth;
            if (!value)
                return value;

            // Vt and Vb are compared with the fixed bound 12, independent of Units.
            value = _webOpeningsModel.Geometry.Vt <= 12;
            if (!value)
                return value;

            value = _webOpeningsModel.Geometry.Vb <= 12;

            return value;
        }

        public bool GetStabilityConsideration()
        {
            return true;
        }

        public double GetCornerRadiiOfOpening()
        {
            // Twice the web thickness, but never less than 0.625, which is not unit-scaled. For
            // example, Tw 0.5 gives 1.0 and Tw 0.25 gives 0.625.
            return Math.Max(2 * _webOpeningsModel.Properties.Tw, 0.625);
        }

        public bool GetConcentratedLoads()
        {
            return false;
        }

        public bool GetWidthToThicknessRatioOfWebReinforcement()
        {
            // Plate width over thickness is compared with 65 / sqrt(Fy) for every Units value.
            var ratio = _webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness;
            var Limit = 65 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy);

            if (ratio <= Limit)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Each condition returns false as soon as it fails; all five must pass to return true.
        /// </summary>
        public bool GetReinforcementOnOneSideOfWeb()
        {
            bool value = false;
            var Ar = GetAr();
            var Af = _webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf;

            // One plate may be at most a third of a flange area. For example, Bf 10 and Tf 0.5
            // allow Ar up to 1.67.
            value = Ar <= Af / 3;
            if (!value)
                return value;

            value = _webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 2.5;
            if (!value)
                return value;

            var sMin = Math.Min(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St);

            // The shallower tee governs. Example: min(5, 6) / 0.5 = 10 against 140 / sqrt(50) =
            // 19.8, so the check passes.
            value = sMin / _webOpeningsModel.Properties.Tw <= 140 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            if (!value)
                return value;

            // A zero Shear_Dead makes MV infinite or NaN, which fails this check unless
            // Moment_Dead is negative.
            var MV = _webOpeningsModel.Loads.Moment_Dead / (_webOpeningsModel.Loads.Shear_Dead * _webOpeningsModel.Properties.Depth);

            value = MV <= 20;
            if (!value)
                return value;

            var ratio = _webOpeningsModel.Geometry.PlateWidth / _webOpeningsModel.Geometry.PlateThickness;

            value = ratio <= 65 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy);

            return value;
        }

        /// <summary>
        /// Larger of a quarter of the opening width and sqrt(3) * Ar / (2 * Tw). Example: a0 24
        /// gives 6; Ar 1 and Tw 0.5 give 1.73; so L1 = 6.
        /// </summary>
        public double GetL1()
        {
            return Math.Max(_webOpeningsModel.Geometry.OpeningWidth / 4,
                Math.Sqrt(3) * GetAr() / (2 * _webOpeningsModel.Properties.Tw));
        }

        public double GetRequiredWeldSize()
        {
            var Ar = GetAr();
            var Pr = GetPr();
            // The design force is the larger of twice Pr and 0.75 Fy Ar. For example, Pr 50, Fy 50
            // and Ar 1 give max(100, 37.5) = 100.
            var Pu = Math.Max(2 * Pr, 0.75 * _webOpeningsModel.Materials.BeamFy * Ar);
            var n = _webOpeningsModel.Geometry.ReinfSides == "One_Side" ? 1 : 2;

            // Example: ElectrodeStrength 70 and a0 24 give a divisor of 0.45 * 70 * 24 * 0.707 *
            // 0.0625 = 33.4, so 100 / 33.4 = 2.99; with two sides this is 1.50, and after dividing
            // by 16 it is 0.094.
            return Pu / (0.6 * 0.75 * _webOpeningsModel.Materials.ElectrodeStrength * _webOpeningsModel.Geometry.OpeningWidth
                * 0.707 * 0.0625) / n / 16d;
        }

        public double GetShearRuptureStrengthOfBaseMetal()
        {
            // Only the exact string "One_Side" counts as one side; any other value uses two.
            var Fnv = 0.6 * _webOpeningsModel.Materials.BeamFu;
            var n = _webOpeningsModel.Geometry.ReinfSides == "One_Side" ? 1 : 2;
            var L1 = GetL1();
            double Anv;


            // The shear area is four L1 lengths of plate thickness per side. Example: thickness
            // 0.5 and L1 6 give 12 for one side or 24 for two. With Fu 65 this gives 0.75 * 39 *
            // 24 = 702.
            if(n == 1)
            {
                Anv = _webOpeningsModel.Geometry.PlateThickness * L1 * 4;
            }
            else
            {
                Anv = _webOpeningsModel.Geometry.PlateThickness * L1 * 8;
            }

            return 0.75 * Fnv * Anv;

        }
    }
}
