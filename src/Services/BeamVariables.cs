/*
 * Collects the section, shear and flexure values of a steel beam with a web opening, read from one
 * shared WebOpeningsModel. BeamVariables picks a non-composite or a composite reinforced
 * calculator from the model's beam type and copies its results into read-only properties once, in
 * the constructor. CompositeBeamUnreinforced stores no state beyond the model reference, so each
 * getter recomputes from the current model and from other getters. For example,
 * GetMaximumShearCapacity calls the tee capacities, which call GetVpt and the Ut and Avt methods,
 * which in turn call the Pch/Pcl and Qn methods. Several results are scaled by the units string:
 * "us" leaves them as they are, "si" divides stress terms by 10, and any other value divides by
 * 1000.
 */
using System;
using WebOpeningsManager.Models;

namespace WebOpeningsManager.Services
{
    public class BeamVariables
    {
        /// <summary>
        /// Only read in the constructor to choose the beam type and the deck orientation; every
        /// value is captured then, so later changes to the model are not reflected in the
        /// properties.
        /// </summary>
        private readonly WebOpeningsModel _webOpeningsModel;

        public double Ast { get; }
        public double Vpt { get; }
        public double Vpb { get; }
        public double Pr { get; }
        public double Pch { get; }
        public double Pcl { get; }
        public double Ut { get; }
        public double Ub { get; }
        public double Avt { get; }
        public double Avb { get; }
        public double Vmt { get; }
        public double Vmb { get; }
        public double Vm { get; }
        public double L1 { get; }
        /// <summary>
        /// Holds GetMp for non-composite beams but GetMpc for composite beams, so in the composite
        /// case it equals Mpc.
        /// </summary>
        public double Mp { get; }
        public double Mm { get; }
        public double DeltaAs { get; }
        public double Asn { get; }
        public double Pc { get; }
        public double Ar { get; }
        public double Phi { get; }
        public double Omega { get; }
        public double Drt { get; }
        public double Drb { get; }
        public bool FlangeCheck { get; }
        /// <summary>
        /// Mpc, uInitial, Tmax and Cmax are assigned only in the composite branch; for a
        /// non-composite beam they keep the default 0.
        /// </summary>
        public double Mpc { get; }
        public double uInitial { get; }
        public double Tmax { get; }
        public double Cmax { get; }

        public BeamVariables(WebOpeningsModel webOpeningsModel)
        {
            _webOpeningsModel = webOpeningsModel; // Assigning to the class-level variable
            // The comparison is exact and case-sensitive, so any other BeamType, null included,
            // goes to the composite branch. A null model or Geometry throws NullReferenceException
            // here.
            if (_webOpeningsModel.Geometry.BeamType == "Non-composite")
            {
                var beam = new NonCompositeBeamReinforced(webOpeningsModel);
                Ast = beam.GetAst();
                Vpt = beam.GetVpt();
                Vpb = beam.GetVpB();
                Pr = beam.GetPr();
                Pch = 0; //If the beam is not composite then Pch and Pcl are set to zero
                Pcl = 0;
                Ut = beam.GetUt();
                Ub = beam.GetUb();
                Avt = beam.GetAvt();
                Avb = beam.GetAvb();
                Vmt = beam.GetMaximumShearCapacityTopTee();
                Vmb = beam.GetMaximumShearCapacityBottomTee();
                Vm = beam.GetMaximumShearCapacity();
                L1 = beam.GetL1();
                Mm = beam.GetMaximumFlexureCapacity();
                Mp = beam.GetMp();
                Pc = 0; //If the beam is not composite then Pc is set to zero
                DeltaAs = beam.GetDeltaAs();
                Asn = beam.GetAsn();
                Ar = beam.GetAr();
                Drb = beam.GetDrb();
                Drt = beam.GetDrt();
                Phi = beam.GetPhi();
                Omega = beam.GetOmega();
                FlangeCheck = beam.GetWidthToThicknessRatioOfCompressionFlange();
            }
            else
            {
                var beam = new CompositeBeamReinforced(webOpeningsModel);
                Ast = beam.GetAst();
                Vpt = beam.GetVpt();
                Vpb = beam.GetVpB();
                Pr = beam.GetPr();
                Pch = beam.GetPch();
                Pcl = beam.GetPcl();
                Ut = beam.GetUt();
                Ub = beam.GetUb();
                Avt = beam.GetAvt();
                Avb = beam.GetAvb();
                Vmt = beam.GetMaximumShearCapacityTopTee();
                Vmb = beam.GetMaximumShearCapacityBottomTee();
                Vm = beam.GetMaximumShearCapacity();
                L1 = beam.GetL1();
                Mm = beam.GetMaximumFlexureCapacity();
                Mp = beam.GetMpc();
                Pc = beam.GetPc();
                DeltaAs = beam.GetDeltaAs();
                Asn = beam.GetAsn();
                Ar = beam.GetAr();
                Drb = beam.GetDrb();
                Drt = beam.GetDrt();
                Phi = beam.GetPhi();
                Omega = beam.GetOmega();
                FlangeCheck = beam.GetWidthToThicknessRatioOfCompressionFlange();
                Mpc = beam.GetMpc();

                // Any orientation other than the exact string "Transverse" uses the parallel-rib
                // method. The value is taken as computed, without the Vt comparison that GetUt
                // applies.
                if (_webOpeningsModel.Geometry.DeckOrientation == "Transverse")
                {
                    uInitial = beam.GetUtRibsTransverse();
                }
                else
                {
                    uInitial = beam.GetUtRibsParallel();
                }

                Tmax = beam.GetTMax();
                Cmax = beam.GetCMax();
            }
        }
    }
    /// <summary>
    /// Computes composite-beam quantities directly from the model on each call. Nothing is cached,
    /// so a caller that needs the same value twice pays for the full call chain twice.
    /// </summary>
    public class CompositeBeamUnreinforced
    {
        private readonly WebOpeningsModel _webOpeningsModel;

        public CompositeBeamUnreinforced(WebOpeningsModel webOpeningsModel)
        {
            _webOpeningsModel = webOpeningsModel;
        }

        public double GetTMax()
        {
            // Steel tension capacity as area times yield stress. For example, Area 10 and BeamFy
            // 50 give 500 for "us", 50 for "si" and 0.5 otherwise.
            return _webOpeningsModel.UnitsVariables.Units == "us" ? _webOpeningsModel.Properties.Area * _webOpeningsModel.Materials.BeamFy :
                _webOpeningsModel.UnitsVariables.Units == "si" ? _webOpeningsModel.Properties.Area * _webOpeningsModel.Materials.BeamFy / 10 :
                _webOpeningsModel.Properties.Area * _webOpeningsModel.Materials.BeamFy / 1000;
        }

        public double GetCMax()
        {
            // Concrete compression capacity of the slab above the deck. For example, SlabFc 4,
            // EffectiveWidth 60 and a solid thickness of 3 give 0.85·4·60·3 = 612 for "us".
            return _webOpeningsModel.UnitsVariables.Units == "us" ? 0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * GetTPrimeS() :
                _webOpeningsModel.UnitsVariables.Units == "si" ? 0.85 * (_webOpeningsModel.Materials.SlabFc / 10) * _webOpeningsModel.Geometry.EffectiveWidth * GetTPrimeS() :
                0.85 * (_webOpeningsModel.Materials.SlabFc / 1000) * _webOpeningsModel.Geometry.EffectiveWidth * GetTPrimeS();
        }

        public double GetTPrimeS()
        {
            // Slab depth above the deck ribs. For example, SlabThickness 5.5 and DeckHeight 2 give
            // 3.5. GetTe returns the same expression.
            return _webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight;
        }

        public double GetTe()
        {
            return _webOpeningsModel.Geometry.SlabThickness - _webOpeningsModel.Geometry.DeckHeight;
        }

        public double GetMpc()
        {
            double tPrimeS = GetTPrimeS();
            double area = _webOpeningsModel.Properties.Area;
            double tMax = GetTMax();
            double cMax = GetCMax();
            double result = 1;

            // The branch follows where the plastic neutral axis lies. If the steel force is
            // smaller, the axis is in the slab. If it is larger, part of the steel is in
            // compression. When tMax equals cMax, or when alpha equals pFlange below, no branch
            // runs and the initial 1 is returned.
            if (tMax < cMax)
            {
                // Depth of the concrete stress block. For example, tMax 500 with SlabFc 4 and
                // EffectiveWidth 60 gives a = 500 / 204 ≈ 2.45, so the lever arm is Depth/2 +
                // DeckHeight + tPrimeS − 1.23.
                double a = tMax / (0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
                result = area * _webOpeningsModel.Materials.BeamFy * (_webOpeningsModel.Properties.Depth / 2 + _webOpeningsModel.Geometry.DeckHeight + tPrimeS - a / 2);
            }
            else if (tMax > cMax)
            {
                // Half of the steel force that the slab cannot balance. This is the compressive
                // force that must be carried in the top of the steel section.
                double alpha = (area * _webOpeningsModel.Materials.BeamFy - 0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * tPrimeS) / 2;
                double pFlange = _webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf * _webOpeningsModel.Materials.BeamFy;
                double HCG = _webOpeningsModel.Geometry.DeckHeight + tPrimeS / 2;

                // If one flange can carry alpha, only a depth d1 of the top flange is in
                // compression. Otherwise the whole flange is in compression, plus a depth d2 of
                // the web that carries the remainder pw.
                if (alpha < pFlange)
                {
                    double d1 = alpha / (_webOpeningsModel.Properties.Bf * _webOpeningsModel.Materials.BeamFy);
                    result = cMax * (_webOpeningsModel.Properties.Depth / 2 + HCG) + 2 * alpha * (_webOpeningsModel.Properties.Depth / 2 - d1 / 2);
                }
                else if (alpha > pFlange)
                {
                    double pw = (area * _webOpeningsModel.Materials.BeamFy - cMax - 2 * pFlange) / 2;
                    double d2 = pw / (_webOpeningsModel.Properties.Tw * _webOpeningsModel.Materials.BeamFy);
                    result = cMax * (_webOpeningsModel.Properties.Depth / 2 + HCG) + 2 * pFlange * (_webOpeningsModel.Properties.Depth / 2 - _webOpeningsModel.Properties.Tf / 2) + 2 * pw * (_webOpeningsModel.Properties.Depth / 2 - _webOpeningsModel.Properties.Tf - d2 / 2);
                }
            }

            return result;
        }

        public double GetAr()
        {
            // Cross-sectional area of one reinforcing plate.
            return _webOpeningsModel.Geometry.PlateWidth * _webOpeningsModel.Geometry.PlateThickness;
        }

        public double GetQn()
        {
            // asc is the stud shank area, π·d²/4. For example, a 0.75 diameter gives about 0.442.
            double asc = Math.PI / 4 * Math.Pow(_webOpeningsModel.Geometry.StudDiameter, 2);
            double intermediateStepToCalculateQn = Math.Pow(_webOpeningsModel.Materials.ConcreteDensity, 1.5) * Math.Sqrt(_webOpeningsModel.Materials.SlabFc);
            // Strength of one stud, computed as 0.5·asc·sqrt(fc·w^1.5·√fc) where w is
            // ConcreteDensity. GetPch1, GetPchWhenUtGreaterThanVt and GetPcl1 multiply this by
            // stud counts.
            double result = 0.5 * asc * Math.Sqrt(_webOpeningsModel.Materials.SlabFc * intermediateStepToCalculateQn);

            return result;
        }

        public double GetMaximumFlexureCapacity()
        {
            double tMax = GetTMax();
            double cMax = GetCMax();
            double deltaAs = GetDeltaAs();
            double asn = GetAsn();
            // pc uses the same expression as GetPc. It takes the smallest of slab crushing, stud
            // capacity and net steel yield, then keeps the larger of that and a web-based lower
            // bound.
            double pc = Math.Max(Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * GetTe(), _webOpeningsModel.Geometry.StudsToSupport * GetQn()), _webOpeningsModel.Materials.BeamFy * asn), _webOpeningsModel.Materials.BeamFy * (0.75 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth - deltaAs));
            double a;
            // Stress-block depth for pc, with SlabFc scaled by the units string in the same way as
            // GetCMax.
            if (_webOpeningsModel.UnitsVariables.Units == "us") { a = pc / (0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth); }
            else if (_webOpeningsModel.UnitsVariables.Units == "si") { a = pc / (0.85 * _webOpeningsModel.Materials.SlabFc / 10 * _webOpeningsModel.Geometry.EffectiveWidth); }
            else { a = pc / (0.85 * _webOpeningsModel.Materials.SlabFc / 1000 * _webOpeningsModel.Geometry.EffectiveWidth); }
            double mpc = GetMpc();
            double mm = 0;

            // Uses <= here, where GetMpc uses <. The result is capped at mpc in both branches.
            if (tMax <= cMax)
            {
                // Algebraically mpc·asn/Area + Fy·deltaAs·Eccentricity. This is the composite
                // plastic moment reduced by the ratio of net to gross area, plus the moment of the
                // removed web strip at the opening's eccentricity.
                if (_webOpeningsModel.UnitsVariables.Units == "us") { mm = Math.Min(mpc * (asn / _webOpeningsModel.Properties.Area + _webOpeningsModel.Materials.BeamFy * deltaAs * _webOpeningsModel.Geometry.Eccentricity / mpc), mpc); }
                else if (_webOpeningsModel.UnitsVariables.Units == "si") { mm = Math.Min(mpc * (asn / _webOpeningsModel.Properties.Area + _webOpeningsModel.Materials.BeamFy / 10 * deltaAs * _webOpeningsModel.Geometry.Eccentricity / mpc), mpc); }
                else { mm = Math.Min(mpc * (asn / _webOpeningsModel.Properties.Area + _webOpeningsModel.Materials.BeamFy / 1000 * deltaAs * _webOpeningsModel.Geometry.Eccentricity / mpc), mpc); }
            }
            else if (tMax > cMax)
            {
                // Steel force at mid-depth, plus the eccentric web term, plus pc acting at
                // SlabThickness − a/2 from the slab top.
                if (_webOpeningsModel.UnitsVariables.Units == "us") { mm = Math.Min(_webOpeningsModel.Materials.BeamFy * asn * _webOpeningsModel.Properties.Depth / 2 + _webOpeningsModel.Materials.BeamFy * deltaAs * _webOpeningsModel.Geometry.Eccentricity + pc * (_webOpeningsModel.Geometry.SlabThickness - a / 2), mpc); }
                else if (_webOpeningsModel.UnitsVariables.Units == "si") { mm = Math.Min(_webOpeningsModel.Materials.BeamFy / 10 * asn * _webOpeningsModel.Properties.Depth / 2 + _webOpeningsModel.Materials.BeamFy / 10 * deltaAs * _webOpeningsModel.Geometry.Eccentricity + pc * (_webOpeningsModel.Geometry.SlabThickness - a / 2), mpc); }
                else { mm = Math.Min(_webOpeningsModel.Materials.BeamFy / 1000 * asn * _webOpeningsModel.Properties.Depth / 2 + _webOpeningsModel.Materials.BeamFy / 1000 * deltaAs * _webOpeningsModel.Geometry.Eccentricity + pc * (_webOpeningsModel.Geometry.SlabThickness - a / 2), mpc); }
            }

            return mm;
        }

        public double GetPhi()
        {
            // Resistance factor. GetMaximumShearCapacity multiplies by it whenever DesignMethod is
            // not exactly "ASD".
            return 0.85;
        }

        public double GetOmega()
        {
            // Safety factor. GetMaximumShearCapacity divides by it when DesignMethod is "ASD".
            return 1.67;
        }

        public double GetDeltaAs()
        {
            // Web area removed by the opening. For example, OpeningHeight 10 and Tw 0.5 give 5.
            // GetAsn, GetPc and the flexure formulas subtract or reuse this value.
            return _webOpeningsModel.Geometry.OpeningHeight * _webOpeningsModel.Properties.Tw;
        }

        public double GetPc()
        {
            // This matches the pc expression in GetMaximumFlexureCapacity, so the two stay equal
            // only if both are edited together.
            return Math.Max(Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * GetTe(), _webOpeningsModel.Geometry.StudsToSupport * GetQn()), _webOpeningsModel.Materials.BeamFy * GetAsn()), _webOpeningsModel.Materials.BeamFy * (0.75 * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth - GetDeltaAs()));
        }

        public double GetPr()
        {
            // Takes the smaller of the plate yield force and the web shear force over half the
            // opening width. For example, BeamFy 50, Ar 2, Tw 0.5 and OpeningWidth 20 give
            // min(100, 50·0.5·10/1.732 ≈ 144.3) = 100.
            return Math.Min(_webOpeningsModel.Materials.BeamFy * GetAr(), _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * (_webOpeningsModel.Geometry.OpeningWidth / 2) / Math.Sqrt(3));
        }

        public double GetVpB()
        {
            // Plastic shear capacity of the bottom tee web, Fy·tw·sb/√3.
            return _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.Sb / Math.Sqrt(3);
        }

        public double GetUb()
        {
            // The bottom tee has no slab, so its Ut term is taken as zero. This makes GetAvb
            // depend only on Vb.
            return 0;
        }

        public double GetAvb()
        {
            double ub = GetUb();
            // Capped at 1. For example, Vb 1 gives √6/(1 + √3) ≈ 2.449 / 2.732 ≈ 0.896.
            return Math.Min((Math.Sqrt(6) + ub) / (_webOpeningsModel.Geometry.Vb + Math.Sqrt(3)), 1);
        }

        public double GetMaximumShearCapacityBottomTee()
        {
            double vpB = GetVpB();
            double avb = GetAvb();
            return vpB * avb;
        }

        public double GetMaximumShearCapacityTopTee()
        {
            // Any value other than the exact string "Transverse" is treated as parallel ribs.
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
            // Plastic shear capacity of the top tee web, Fy·tw·st/√3. Every Ut formula divides by
            // Vpt·St, so a zero St or Tw gives infinity or NaN there.
            return _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.St / Math.Sqrt(3);
        }

        public double GetAsn()
        {
            // Net steel area at the opening. For example, Area 10 minus deltaAs 5 gives 5.
            return _webOpeningsModel.Properties.Area - GetDeltaAs();
        }

        public double GetAst()
        {
            // Steel area of the top tee. Half the net area is shifted by the eccentricity strip.
            // For example, Asn 5, Eccentricity 1 and Tw 0.5 give 2.5 − 0.5 = 2.
            return GetAsn() / 2 - _webOpeningsModel.Geometry.Eccentricity * _webOpeningsModel.Properties.Tw;
        }

        public double GetPch()
        {
            // The choice is made from the transverse-rib Ut whatever DeckOrientation is, so both
            // orientations share this test.
            double ut = GetUtRibsTransverse();
            double Ch = 0;

            // When Ut does not exceed the Vt limit, the first set of forces is kept. Otherwise the
            // forces are recomputed with the flange-based steel limit.
            if (ut <= _webOpeningsModel.Geometry.Vt)
            {
                Ch = GetPch1();
            }
            else if (ut > _webOpeningsModel.Geometry.Vt)
            {
                Ch = GetPchWhenUtGreaterThanVt();
            }

            return Ch;
        }

        public double GetPcl()
        {
            // Uses the same test and the same transverse Ut as GetPch, so Pch and Pcl always come
            // from the same branch.
            double ut = GetUtRibsTransverse();
            double Cl = 0;

            if (ut <= _webOpeningsModel.Geometry.Vt)
            {
                Cl = GetPcl1();
            }
            else if (ut > _webOpeningsModel.Geometry.Vt)
            {
                Cl = GetPclWhenUtGreaterThanVt();
            }
            return Cl;
        }

        public double GetUt()
        {
            double ut = 0;

            if (_webOpeningsModel.Geometry.DeckOrientation == "Transverse")
            {
                ut = GetUtRibsTransverse();

                if (ut <= _webOpeningsModel.Geometry.Vt)
                {
                    // If ut is NaN, neither comparison holds, so it falls through and is returned
                    // unchanged.
                    return ut; // If Ut calculated does not exceed the user specified Vt then return it, else continue to recaculate Ut
                }
                else if (ut > _webOpeningsModel.Geometry.Vt)
                {
                    ut = GetUtRibsTransverseWhenUtGreaterThanVt();
                }
            }
            else
            {
                ut = GetUtRibsParallel();

                if (ut <= _webOpeningsModel.Geometry.Vt)
                {
                    return ut; // If Ut calculated does not exceed the user specified Vt then return it, else continue to recaculate Ut
                }
                else if (ut > _webOpeningsModel.Geometry.Vt)
                {
                    ut = GetUtRibsParallelWhenUtGreaterThanVt();
                }
            }

            return ut;
        }

        public double GetAvt()
        {
            // Computes Ut again rather than calling GetUt. The branch must follow the same Vt
            // comparison as GetUt so that Avt and Ut come from the same force set.
            double avt = 0;

            if (_webOpeningsModel.Geometry.DeckOrientation == "Transverse")
            {
                double ut = GetUtRibsTransverse();

                if (ut <= _webOpeningsModel.Geometry.Vt)
                {
                    avt = GetAvtRibsTransverse();
                }
                else if (ut > _webOpeningsModel.Geometry.Vt)
                {
                    avt = GetAvtRibsTransverseWhenUtGreaterThanVt();
                }
            }
            else
            {
                double ut = GetUtRibsParallel();

                if (ut <= _webOpeningsModel.Geometry.Vt)
                {
                    avt = GetAvtRibsParallel();
                }
                else if (ut > _webOpeningsModel.Geometry.Vt)
                {
                    avt = GetAvtRibsParallelWhenUtGreaterThanVt();
                }
            }

            return avt;
        }

        public double GetPch1()
        {
            double qn = GetQn();
            double te = GetTe();
            double ast = GetAst();
            // Chord force at the high-moment end: the least of slab crushing over the solid depth,
            // the total stud force, and yielding of the top tee steel area.
            double capacities = Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * te, _webOpeningsModel.Geometry.StudsToSupport * qn), _webOpeningsModel.Materials.BeamFy * ast);

            return capacities;
        }

        public double GetPcl1()
        {
            double qn = GetQn();
            // Subtracts the force of the N0 studs over the opening and clamps at zero. For
            // example, Pch1 50, N0 2 and Qn 20 give 10; with Qn 30 the result is 0.
            double result = Math.Max(GetPch1() - GetN0() * qn, 0);

            return result;
        }

        public double GetPchWhenUtGreaterThanVt()
        {
            double qn = GetQn();
            double te = GetTe();
            // Same as GetPch1 except that the steel limit becomes Fy·tf·(bf − tw), the flange area
            // outside the web.
            double result = Math.Min(Math.Min(0.85 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth * te, _webOpeningsModel.Geometry.StudsToSupport * qn), _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tf * (_webOpeningsModel.Properties.Bf - _webOpeningsModel.Properties.Tw));

            return result;
        }

        public double GetPclWhenUtGreaterThanVt()
        {
            double qn = GetQn();
            double result = Math.Max(GetPchWhenUtGreaterThanVt() - GetN0() * qn, 0);

            return result;
        }

        public int GetN0()
        {
            // Studs over the opening, OpeningWidth/(16·StudDiameter) − 1, rounded by
            // Convert.ToInt32 to the nearest integer, with halves going to the even neighbour. The
            // result is at least 1. For example, width 36 and diameter 0.75 give 36/12 − 1 = 2;
            // width 24 gives 1, and so does any smaller width. A zero diameter makes the quotient
            // infinite, and Convert.ToInt32 then throws OverflowException.
            int n0 = Math.Max(1, Convert.ToInt32(_webOpeningsModel.Geometry.OpeningWidth / (16 * _webOpeningsModel.Geometry.StudDiameter) - 1));
            return n0;
        }

        public double GetUtRibsParallel()
        {
            double ch = GetPch1();
            double cl = GetPcl1();
            // With parallel ribs the low-moment end uses 45% of the effective width. That narrower
            // width deepens its stress block.
            double lowEndWidth = 0.45 * _webOpeningsModel.Geometry.EffectiveWidth;
            // 1.7 is 2·0.85, so ch/(1.7·fc·b) is half the stress-block depth. dh is therefore the
            // distance from the slab bottom to the centroid of the compression block.
            double dh = _webOpeningsModel.Geometry.SlabThickness - ch / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
            double dl = cl / (1.7 * _webOpeningsModel.Materials.SlabFc * lowEndWidth);
            double Vpt = GetVpt();

            // Ut is the net slab couple divided by Vpt·St. The value is compared with Vt to choose
            // between the force sets.
            return (ch * dh - cl * dl) / (Vpt * _webOpeningsModel.Geometry.St);
        }

        public double GetUtRibsTransverse()
        {
            double tPrimeS = GetTPrimeS();
            double ch = GetPch1();
            double cl = GetPcl1();
            double dh = _webOpeningsModel.Geometry.SlabThickness - ch / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
            // With transverse ribs the low-moment force acts below the solid slab: deck height,
            // given as SlabThickness − tPrimeS, plus half its stress block, measured over the full
            // effective width.
            double dl = _webOpeningsModel.Geometry.SlabThickness - tPrimeS + cl / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
            double Vpt = GetVpt();

            return (ch * dh - cl * dl) / (Vpt * _webOpeningsModel.Geometry.St);
        }

        public double GetUtRibsParallelWhenUtGreaterThanVt()
        {
            // Same as GetUtRibsParallel but built on the forces limited by the flange area. GetUt
            // and the WhenUtGreaterThanVt Avt methods call it after the first Ut exceeds Vt.
            double ch = GetPchWhenUtGreaterThanVt();
            double cl = GetPclWhenUtGreaterThanVt();
            double lowEndWidth = 0.45 * _webOpeningsModel.Geometry.EffectiveWidth;
            double dh = _webOpeningsModel.Geometry.SlabThickness - ch / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
            double dl = cl / (1.7 * _webOpeningsModel.Materials.SlabFc * lowEndWidth);
            double Vpt = GetVpt();

            return (ch * dh - cl * dl) / (Vpt * _webOpeningsModel.Geometry.St);
        }

        public double GetUtRibsTransverseWhenUtGreaterThanVt()
        {
            double tPrimeS = GetTPrimeS();
            double ch = GetPchWhenUtGreaterThanVt();
            double cl = GetPclWhenUtGreaterThanVt();
            double dh = _webOpeningsModel.Geometry.SlabThickness - ch / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
            double dl = _webOpeningsModel.Geometry.SlabThickness - tPrimeS + cl / (1.7 * _webOpeningsModel.Materials.SlabFc * _webOpeningsModel.Geometry.EffectiveWidth);
            double Vpt = GetVpt();

            return (ch * dh - cl * dl) / (Vpt * _webOpeningsModel.Geometry.St);
        }

        public double GetAvtRibsTransverse()
        {
            double ut = GetUtRibsTransverse();
            // Ratio of top tee capacity to plastic shear, capped at 1. For example, ut 0.5 and Vt
            // 2 give (2.449 + 0.5)/(2 + 1.732) ≈ 0.790.
            double avt = Math.Min((Math.Sqrt(6) + ut) / (_webOpeningsModel.Geometry.Vt + Math.Sqrt(3)), 1);

            return avt;
        }

        public double GetAvtRibsTransverseWhenUtGreaterThanVt()
        {
            // Never below 1. For example, a recomputed Ut 3 with Vt 2 gives 1.5, while Ut 1 gives
            // 1.
            return Math.Max(GetUtRibsTransverseWhenUtGreaterThanVt() / _webOpeningsModel.Geometry.Vt, 1);
        }

        public double GetAvtRibsParallel()
        {
            double ut = GetUtRibsParallel();
            // Same formula as the transverse case but using the parallel-rib Ut.
            double avt = Math.Min((Math.Sqrt(6) + ut) / (_webOpeningsModel.Geometry.Vt + Math.Sqrt(3)), 1);

            return avt;
        }

        public double GetAvtRibsParallelWhenUtGreaterThanVt()
        {
            // Parallel-rib counterpart of GetAvtRibsTransverseWhenUtGreaterThanVt, also floored at
            // 1.
            return Math.Max(GetUtRibsParallelWhenUtGreaterThanVt() / _webOpeningsModel.Geometry.Vt, 1);
        }

        public double GetAvc()
        {
            // Effective concrete shear area, three times the slab thickness times its solid depth.
            // For example, 5.5 and 3.5 give 57.75.
            return 3 * _webOpeningsModel.Geometry.SlabThickness * GetTe();
        }

        public double GetMaximumShearCapacityTopTeeRibsTransverse()
        {
            double vpt = GetVpt();
            double ut = GetUtRibsTransverse();
            double avt = 0;
            // Repeats the Vt test of GetAvt for transverse ribs so that the same Avt is used.
            if (ut <= _webOpeningsModel.Geometry.Vt)
            {
                avt = GetAvtRibsTransverse();
            }
            else if (ut > _webOpeningsModel.Geometry.Vt)
            {
                avt = GetAvtRibsTransverseWhenUtGreaterThanVt();

            }
            double avc = GetAvc();
            // Top tee shear is the lesser of the steel-based value and the steel shear plus a
            // concrete term, 0.11·√fc·Avc. With Avt floored at 1 in the high-Ut branch, the
            // concrete term can still govern.
            return Math.Min(vpt * avt, vpt + 0.11 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc) * avc);
        }

        public double GetMaximumShearCapacityTopTeeRibsParallel()
        {
            double vpt = GetVpt();
            double ut = GetUtRibsParallel();
            double avt = 0;

            if (ut <= _webOpeningsModel.Geometry.Vt)
            {
                avt = GetAvtRibsParallel();
            }
            else if (ut > _webOpeningsModel.Geometry.Vt)
            {
                avt = GetAvtRibsParallelWhenUtGreaterThanVt();

            }
            double avc = GetAvc();
            // Same limit as the transverse case, using the parallel-rib Avt.
            return Math.Min(vpt * avt, vpt + 0.11 * Math.Sqrt(_webOpeningsModel.Materials.SlabFc) * avc);
        }

        public double GetVm()
        {
            double vmb = GetMaximumShearCapacityBottomTee();
            double vmt = GetMaximumShearCapacityTopTee();

            // Nominal capacity with no resistance or safety factor.
            // GetWidthToThicknessRatioOfBeamWeb uses this unfactored value.
            return vmb + vmt;

        }

        public double GetMaximumShearCapacity()
        {
            double vmb = GetMaximumShearCapacityBottomTee();
            double vmt = GetMaximumShearCapacityTopTee();

            // Only the exact string "ASD" selects the safety factor. For example, a total of 100
            // gives 100/1.67 ≈ 59.9 for ASD and 85 otherwise.
            if (_webOpeningsModel.Loads.DesignMethod == "ASD")
            {
                double omega = GetOmega();
                return (vmb + vmt) / omega;
            }

            double phi = GetPhi();
            return phi * (vmb + vmt);
        }

        /// <summary>
        /// Cubes of the shear and moment ratios are summed. A zero capacity gives infinity.
        /// </summary>
        public double GetMomentShearInteraction()
        {
            // Both branches evaluate the same expression with dead-load shear and moment. The
            // design method affects the result only through the factor inside
            // GetMaximumShearCapacity.
            if (_webOpeningsModel.Loads.DesignMethod == "ASD")
            {
                return Math.Pow(_webOpeningsModel.Loads.Shear_Dead / GetMaximumShearCapacity(), 3) + Math.Pow(_webOpeningsModel.Loads.Moment_Dead / GetMaximumFlexureCapacity(), 3);
            }

            return Math.Pow(_webOpeningsModel.Loads.Shear_Dead / GetMaximumShearCapacity(), 3) + Math.Pow(_webOpeningsModel.Loads.Moment_Dead / GetMaximumFlexureCapacity(), 3);
        }

        public bool GetWidthToThicknessRatioOfCompressionFlange()
        {
            // Half-flange width over flange thickness, compared with 65/√Fy. For example, Fy 50
            // gives a limit of about 9.19, so bf 8 with tf 0.5 (ratio 8) passes.
            double bTfRatio = _webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf);
            double ratio = 65 / Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            bool result = bTfRatio <= ratio;

            return result;
        }

        public bool GetWidthToThicknessRatioOfBeamWeb()
        {
            bool boolResult = false;
            // Clear web height is taken as Depth − 2·Tf.
            double hOverTw = (_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw;
            double vm = GetVm();
            double vn = _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3);
            double vpt = GetVpt();
            double Rb = 1, Ra = 1;
            // Because Rb and Ra are both 1, the first term is 0 and vl reduces to max(vm − vpt,
            // 0).
            double vl = Math.Max(Math.Max(vpt * (Rb / Ra - 1), vm - vpt), 0);
            double sqrtFy = Math.Sqrt(_webOpeningsModel.Materials.BeamFy);

            // For Fy 50 the limits are about 73.5 and 59.4. A web more slender than the first
            // limit fails at once.
            double firstCriterion = 520 / sqrtFy;
            double secondCriterion = 420 / sqrtFy;

            boolResult = hOverTw <= firstCriterion;

            if (!boolResult)
            {
                return boolResult;
            }
            else
            {
                // Stockier webs allow openings up to three times as wide as tall, with shear below
                // 2/3 of the full web capacity plus vl. Webs between the two limits allow a 2.2
                // aspect ratio and 0.45·vn.
                if (hOverTw <= secondCriterion && hOverTw <= firstCriterion)
                {
                    boolResult = _webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 3.0 && vm < (2.0 / 3.0) * vn + vl;
                }

                if (hOverTw > secondCriterion && hOverTw <= firstCriterion)
                {
                    boolResult = _webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 2.2 && vm < 0.45 * vn;
                }

                return boolResult;
            }
        }

        public bool GetOpeningDimensions()
        {
            bool result = false;

            // Opening height must be under 70% of the beam depth before the combined aspect check
            // runs.
            result = _webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth < 0.7;

            if (!result)
            {
                return result;
            }
            else
            {
                // For example, height 10, depth 20 and width 20 give 2 + 6·0.5 = 5, which is below
                // 5.6 and passes.
                result = _webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight + 6 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth) < 5.6;

                return result;
            }
        }

        public bool GetTeeDimensions()
        {
            bool result = false;
            // The checks run in order and return at the first failure: top tee depth at least 15%
            // of the beam depth, bottom tee at least 12%, then each tee ratio at most 12.
            result = _webOpeningsModel.Geometry.St >= 0.15 * _webOpeningsModel.Properties.Depth;

            if (!result)
            {
                return result;
            }

            result = _webOpeningsModel.Geometry.Sb >= 0.12 * _webOpeningsModel.Properties.Depth;

            if (!result)
            {
                return result;
            }

            result = _webOpeningsModel.Geometry.Vt <= 12.0;

            if (!result)
            {
                return result;
            }

            result = _webOpeningsModel.Geometry.Vb <= 12.0;

            return result;
        }

        public bool GetStabilityConsideration()
        {
            // Returns true for every input and reads nothing from the model.
            return true;
        }

        public double GetCornerRadiiOfOpening()
        {
            // Minimum corner radius: twice the web thickness but not less than 5/8. For example,
            // Tw 0.25 gives max(0.5, 0.625) = 0.625.
            return Math.Max(2 * _webOpeningsModel.Properties.Tw, 5.0 / 8.0);
        }

        public bool GetConcentratedLoads()
        {
            // Returns false for every input and reads nothing from the model.
            return false;
        }
    }
}
