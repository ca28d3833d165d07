/*
 * Computes strength values and detailing checks for a non-composite steel beam with an
 * unreinforced web opening, reading all inputs from the WebOpeningsModel passed to the
 * constructor. Flexure reduces Mp by the web area removed and the opening's eccentricity. Each
 * tee's shear capacity is its plastic shear times a factor built from Vt or Vb and capped at 1. Fy
 * is used as given regardless of unit mode, and each boolean check returns at its first failing
 * condition.
 */
using WebOpeningsManager.Models;
using System;

namespace WebOpeningsManager.Services
{
    public class NonCompositeBeamUnreinforced
    {
        /// <summary>
        /// Shared model read on every call; no results are cached.
        /// </summary>
        private readonly WebOpeningsModel _webOpeningsModel;

        public NonCompositeBeamUnreinforced(WebOpeningsModel webOpeningsModel)
        {
            // Initialize fields
            _webOpeningsModel = webOpeningsModel;
        }
        /// <summary>
        /// The formula is Mm = Mp·(1 − ΔAs·(ho/4 + |e|)/Zx). For example, ho 10 and tw 0.5 (ΔAs 5)
        /// with e 0 and Zx 100 give 1 − 12.5/100, so Mm = 0.875·Mp. The sign of e has no effect
        /// because of Math.Abs.
        /// </summary>
        public double GetMaximumFlexureCapacity()
        {
            // Get local variables
            double Mp = GetMp();
            double dAs = GetDeltaAs();
            double Mm;

            if (_webOpeningsModel.Loads.DesignMethod == "ASD")
            {
                var omega = GetOmega();
                omega = 1.0;
                Mm = Mp * (1 - dAs * (_webOpeningsModel.Geometry.OpeningHeight / 4 +
                    Math.Abs(_webOpeningsModel.Geometry.Eccentricity)) / _webOpeningsModel.Properties.Zx)/omega;
            }
            else
            {
                var phi = GetPhi(); 
                phi= 1.0;
                Mm = phi * Mp * (1 - dAs * (_webOpeningsModel.Geometry.OpeningHeight / 4 +
                    Math.Abs(_webOpeningsModel.Geometry.Eccentricity)) / _webOpeningsModel.Properties.Zx);
            }

            // Return
            return Mm;
        }
        public double GetPhi()
        {
            // Return per AISC
            return 0.90;
        }
        public double GetOmega()
        {
            // Return per AISC
            return 1.67;
        }
        /// <summary>
        /// The full opening height times web thickness, with no plate term.
        /// </summary>
        public double GetDeltaAs()
        {
            // Get local variables
            var dAs = _webOpeningsModel.Geometry.OpeningHeight*_webOpeningsModel.Properties.Tw;

            // Return
            return dAs;
        }
        /// <summary>
        /// Fy·Zx with no unit scaling; for example, Fy 50 and Zx 100 give 5000.
        /// </summary>
        public double GetMp()
        {
            // Get local variables
            var Mp = _webOpeningsModel.Materials.BeamFy*_webOpeningsModel.Properties.Zx;

            // Return
            return Mp;
        }
        public double GetAsn()
        {
            return _webOpeningsModel.Properties.Area - GetDeltaAs();
        }
        /// <summary>
        /// Half of GetAsn minus e·tw; a positive eccentricity lowers it.
        /// </summary>
        public double GetAst()
        {
            return GetAsn() / 2 - _webOpeningsModel.Geometry.Eccentricity * _webOpeningsModel.Properties.Tw;
        }

        public double GetAr()
        {
            return _webOpeningsModel.Geometry.PlateWidth*_webOpeningsModel.Geometry.PlateThickness;
        }
        /// <summary>
        /// Smaller of Fy·Ar and Fy·tw·ao/(2√3). If plate width or thickness is 0, Ar is 0 and Pr is
        /// 0 for positive Fy, tw and ao.
        /// </summary>
        public double GetPr()
        {
            // Solve for Pr
            var Pr = Math.Min(_webOpeningsModel.Materials.BeamFy*GetAr(),
                _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.OpeningWidth/2/Math.Sqrt(3));

            // Return
            return Pr;
        }

        /// <summary>
        /// Since αvb is at most 1, the result does not exceed Vpb when Vpb is positive.
        /// </summary>
        public double GetMaximumShearCapacityBottomTee()
        {
            // Get local variables
            double Vmb;

            // Get local variables
            var Vpb = GetVpB();
            var Avb = GetAvb();

            // Solve Vmb
            Vmb = Vpb * Avb;

            // Return
            return Vmb;
        }
        /// <summary>
        /// Vb is used directly as the aspect term and ub is always 0, so the factor is √6/(Vb + √3)
        /// capped at 1. For example, Vb 2 gives 2.449/3.732 ≈ 0.66. Any Vb up to about 0.72 reaches
        /// the cap.
        /// </summary>
        public double GetAvb()
        {
            var Vbo = _webOpeningsModel.Geometry.Vb;
            var ub = GetUb();

            return Math.Min((Math.Sqrt(6) + ub) / (Vbo + Math.Sqrt(3)), 1);
        }
        /// <summary>
        /// Fixed at zero, so the GetAvb numerator reduces to √6.
        /// </summary>
        public double GetUb()
        {
            return 0.0;
        }
        /// <summary>
        /// The formula is Vpb = Fy·tw·Sb/√3; for example, Fy 50, tw 0.5 and Sb 6 give about 86.6.
        /// </summary>
        public double GetVpB()
        {
            // Get local variables
            double Vpb;

            Vpb = _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.Sb / Math.Sqrt(3);


            // Return
            return Vpb;
        }
        public double GetMaximumShearCapacityTopTee()
        {
            // Get local variables
            double Vmt;

            // Get yield stress of T
            var Vpt = GetVpt();
            var Avt = GetAvt();

            // Solve Vmt
            Vmt = Vpt * Avt;

            // Return
            return Vmt;
        }
        /// <summary>
        /// Top-tee counterpart of GetAvb using Vt; for example, Vt 4 gives 2.449/5.732 ≈ 0.43.
        /// </summary>
        public double GetAvt()
        {
            var Vto = _webOpeningsModel.Geometry.Vt;
            var ut = GetUt();

            return Math.Min((Math.Sqrt(6) + ut) / (Vto + Math.Sqrt(3)), 1);
        }

        /// <summary>
        /// Fixed at zero, like GetUb.
        /// </summary>
        public double GetUt()
        {
            return 0.0;
        }
        /// <summary>
        /// Same formula as GetVpB with St in place of Sb.
        /// </summary>
        public double GetVpt()
        {
            // Get local variables
            double Vpt;

            Vpt = _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.St / Math.Sqrt(3);

            // Return
            return Vpt;
        }
        /// <summary>
        /// Unfactored sum of both tee capacities.
        /// </summary>
        public double GetVm()
        {
            // Get local variables
            double Vm;
            // Get shear capacity of both tee
            var Vmb = GetMaximumShearCapacityBottomTee();
            var Vmt = GetMaximumShearCapacityTopTee();

            // Get sum of tee shears
            Vm = Vmb + Vmt;

            // Return
            return Vm;
        }
        /// <summary>
        /// Any DesignMethod other than "ASD", null included, takes the second branch.
        /// </summary>
        public double GetMaximumShearCapacity()
        {
            // Get local varibales
            double Vm;
            // Get shear capacity of both tee
            var Vmb = GetMaximumShearCapacityBottomTee();
            var Vmt = GetMaximumShearCapacityTopTee();

            // Get Vm based on design method

            if (_webOpeningsModel.Loads.DesignMethod == "ASD")
            {
                var omega = GetOmega();
                omega = 1.0;
                Vm = (Vmb + Vmt) / omega;
            }
            else
            {
                var phi = GetPhi();
                phi = 1.0;
                Vm = phi * (Vmb + Vmt);
            }

            // Return
            return Vm;
        }
        /// <summary>
        /// Flange bf/(2·tf) is compared with 65/√Fy, with no unit-mode branch; equality passes.
        /// </summary>
        public bool GetWidthToThicknessRatioOfCompressionFlange()
        {
            // Initialize return
            bool result;
            // Store variables
            var bOverT = _webOpeningsModel.Properties.Bf / (2 * _webOpeningsModel.Properties.Tf);
            var limit = 65/Math.Sqrt(_webOpeningsModel.Materials.BeamFy);

            // Determine check result
            if (bOverT <= limit)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Return
            return result;
        }
        /// <summary>
        /// Fails when h/tw exceeds 520/√Fy. Otherwise the aspect and shear limits are chosen by
        /// comparing h/tw with 420/√Fy, where Vn = Fy·tw·d/√3.
        /// </summary>
        public bool GetWidthToThicknessRatioOfBeamWeb()
        {
            // Initialize return
            bool result;

            // Declare local variables
            double hOverTw = (_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw;
            double Vm = GetMaximumShearCapacityTopTee() + GetMaximumShearCapacityBottomTee();
            double Vn = _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3);
            double sqrtFy = Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            double firstCriterion = 520 / sqrtFy;
            double secondCriterion = 420 / sqrtFy;

            // Check the web slenderness limit
            result = hOverTw <= firstCriterion;


            if (!result)
            {
                return result;
            }
            // After the early return only one of these two blocks applies.
            if (hOverTw <= secondCriterion && hOverTw <= firstCriterion)
            {
                result = (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 3) && (Vm < 2.0 / 3.0 * Vn);
            }
            if (hOverTw > secondCriterion && hOverTw <= firstCriterion)
            {
                result = _webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 2.2 && Vm < 0.45 * Vn;
            }

            // Return
            return result;
        }
        /// <summary>
        /// Checks ho/d &lt; 0.7 first, then ao/ho + 6·ho/d &lt; 5.6. For example, ho 12, d 20 and
        /// ao 24 give 0.6, then 2 + 3.6 = 5.6, which fails because the test is strict.
        /// </summary>
        public bool GetOpeningDimensions()
        {
            // Initialize return
            bool result;

            // Check Cho/Ddepth
            result = _webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth < 0.7;

            if (!result)
            {
                return result;
            }

            // Check Wo/ho + 6*(ho/d) < 5.6

            result = _webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight +
                  6 * (_webOpeningsModel.Geometry.OpeningHeight / _webOpeningsModel.Properties.Depth) < 5.6;

            // Return
            return result;
        }
        /// <summary>
        /// Checks St and Sb each at least 0.15·d, then Vt and Vb each at most 12, stopping at the
        /// first failure.
        /// </summary>
        public bool GetTeeDimensions()
        {
            // Initialize return
            bool result;

            // Check St >= 0.15D
            result = _webOpeningsModel.Geometry.St >= 0.15 * _webOpeningsModel.Properties.Depth;

            if (!result)
            {
                return result;
            }

            // Check Sb >= 0.15D
            result = _webOpeningsModel.Geometry.Sb >= 0.15 * _webOpeningsModel.Properties.Depth;

            if (!result)
            {
                return result;
            }

            // Check Vt <=12
            result = _webOpeningsModel.Geometry.Vt <= 12;

            if (!result)
            {
                return result;
            }

            // Check Vb <= 12
            result = _webOpeningsModel.Geometry.Vb <= 12;

            // Return
            return result;
        }
        /// <summary>
        /// Tighter aspect test of Vt ≤ 4, then Vb ≤ 4; the initial false is always overwritten.
        /// </summary>
        public bool GetStabilityConsideration()
        {
            // Initialize return
            bool result = false;

            // Check Vt <=4
            result = _webOpeningsModel.Geometry.Vt <= 4;

            if (!result)
            {
                return result;
            }

            // Check Vb <= 4
            result = _webOpeningsModel.Geometry.Vb <= 4;

            // Return
            return result;
        }
        /// <summary>
        /// Larger of 2·tw and 5/8; for example, tw 0.25 gives 0.625.
        /// </summary>
        public double GetCornerRadiiOfOpening()
        {
            // Store local variables
            var twiceTw = 2 * _webOpeningsModel.Properties.Tw;
            double fiveEighths = 5.0 / 8.0;

            // Return
            return Math.Max(twiceTw, fiveEighths);
        }
        /// <summary>
        /// Returns false for every input.
        /// </summary>
        public bool GetConcentratedLoads()
        {
            // Assume none
            return false;
        }
    }
}
