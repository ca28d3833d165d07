/*
 * Computes strength values and detailing checks for a non-composite steel beam with a reinforced
 * web opening, reading every input from one WebOpeningsModel passed to the constructor. Small
 * helpers derive section quantities (plate area Ar, ΔAs, Mp, Pr, the tee plastic shears), and
 * larger methods combine them. The flexure capacity picks one of two formulas, and each tee's
 * shear capacity is its plastic shear times a factor capped at 1. The interaction sums the cubes
 * of demand over capacity. GetMp, GetPr, GetVpB and GetVpt scale Fy by the Units string, and each
 * boolean check returns false at its first failing condition.
 */
using WebOpeningsManager.Models;
using System;

namespace WebOpeningsManager.Services
{
    public class NonCompositeBeamReinforced
    {
        /// <summary>
        /// Shared model holding geometry, section properties, materials, loads and unit mode. It is
        /// read on every call and nothing is cached, so changing it between calls changes the
        /// results.
        /// </summary>
        private readonly WebOpeningsModel _webOpeningsModel;

        public NonCompositeBeamReinforced(WebOpeningsModel webOpeningsModel)
        {
            // Initialize fields
            _webOpeningsModel = webOpeningsModel;
        }

        /// <summary>
        /// Plate area Ar is plate width times plate thickness; for example, 4 × 0.5 = 2. It feeds
        /// ΔAs, Pr, the flexure branch choice, L1 and the weld and rupture checks.
        /// </summary>
        public double GetAr()
        {
            return _webOpeningsModel.Geometry.PlateWidth*_webOpeningsModel.Geometry.PlateThickness;
        }

        /// <summary>
        /// Chooses the moment formula by comparing tw·|e| with Ar. The two tests are complementary,
        /// so exactly one assignment runs for finite inputs, and Math.Min keeps the result at or
        /// below Mp.
        /// </summary>
        public double GetMaximumFlexureCapacity()
        {
            // Get local variables
            double Ar = GetAr();
            // Mp already has the unit scaling applied, so Mm comes out in the same units as Mp.
            double Mp = GetMp();
            // Example for the first branch: tw 0.5, e 0, Ar 2 and ho 10 give 0.5·25 − 2·10 = −7.5,
            // so the factor is 1 + 7.5/Zx and Math.Min returns Mp. Example for the second branch:
            // tw 0.5, e 5, Ar 2 (2.5 ≥ 2) and ΔAs 1 give 1·(2.5 + 5 − 2)/100 = 0.055 for Zx 100,
            // so Mm = 0.945·Mp.
            double dAs = GetDeltaAs();
            // Mm stays 0.0 only if neither test holds, which happens when a compared value is NaN.
            double Mm = 0.0;

            // CHECK FOR TResM
            if(_webOpeningsModel.Properties.Tw*Math.Abs(_webOpeningsModel.Geometry.Eccentricity) < Ar) Mm = Math.Min(Mp*(1 - (_webOpeningsModel.Properties.Tw*(Math.Pow(_webOpeningsModel.Geometry.OpeningHeight,2)/4 + _webOpeningsModel.Geometry.OpeningHeight*Math.Abs(_webOpeningsModel.Geometry.Eccentricity) - Math.Pow(Math.Abs(_webOpeningsModel.Geometry.Eccentricity),2)) - Ar*_webOpeningsModel.Geometry.OpeningHeight)/_webOpeningsModel.Properties.Zx),Mp);
            // CHECK FOR TResL
            if(_webOpeningsModel.Properties.Tw*Math.Abs(_webOpeningsModel.Geometry.Eccentricity) >= Ar) Mm = Math.Min(Mp*(1 - dAs*(_webOpeningsModel.Geometry.OpeningHeight/4 + Math.Abs(_webOpeningsModel.Geometry.Eccentricity)-Ar/(2*_webOpeningsModel.Properties.Tw))/_webOpeningsModel.Properties.Zx),Mp);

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
        /// ΔAs is opening height times web thickness minus twice the plate area; for example, ho
        /// 10, tw 0.5 and Ar 2 give 5 − 4 = 1. It is negative when 2·Ar exceeds ho·tw.
        /// </summary>
        public double GetDeltaAs()
        {
            // Return
            return _webOpeningsModel.Geometry.OpeningHeight*_webOpeningsModel.Properties.Tw - 2*GetAr();
        }

        /// <summary>
        /// Fy is used as given for "us", divided by 10 for "si", and divided by 1000 for any other
        /// value, null included. For example, "us" with Fy 50 and Zx 100 gives 5000.
        /// </summary>
        public double GetMp()
        {
            // Get local variables
            double Mp;
            // CHECK FOR CORRECT MODE
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                Mp = _webOpeningsModel.Materials.BeamFy*_webOpeningsModel.Properties.Zx;
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                Mp = (_webOpeningsModel.Materials.BeamFy/10)*_webOpeningsModel.Properties.Zx;
            } else
            {
                Mp = (_webOpeningsModel.Materials.BeamFy/1000)*_webOpeningsModel.Properties.Zx;
            }

            // Return
            return Mp;
        }
        /// <summary>
        /// Pr is the smaller of Fy·Ar and Fy·tw·ao/(2√3), with the same unit divisor on Fy as
        /// GetMp. For example, "us" with Fy 50, Ar 2, tw 0.5 and ao 20 compares 100 with 250/1.732
        /// ≈ 144.3, so Pr = 100.
        /// </summary>
        public double GetPr()
        {
            // Declare local variables
            double Pr;

            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                Pr = Math.Min(_webOpeningsModel.Materials.BeamFy * GetAr(),
                    _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.OpeningWidth / 2/Math.Sqrt(3) );
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                Pr = Math.Min((_webOpeningsModel.Materials.BeamFy/10) * GetAr(),
                    (_webOpeningsModel.Materials.BeamFy/10) * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.OpeningWidth / 2 / Math.Sqrt(3));
            }
            else
            {
                Pr = Math.Min((_webOpeningsModel.Materials.BeamFy/1000) * GetAr(),
                    (_webOpeningsModel.Materials.BeamFy/1000) * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.OpeningWidth / 2 / Math.Sqrt(3));
            }

            // Return
            return Pr;
        }
        /// <summary>
        /// Sb minus half the plate thickness; for example, Sb 6 with a 0.5 plate gives 5.75. It
        /// feeds ub.
        /// </summary>
        public double GetDrb()
        {
            // Declare local variables
            double drb;

            // Solve for drb
            drb = _webOpeningsModel.Geometry.Sb - _webOpeningsModel.Geometry.PlateThickness/2;

            // Return
            return drb;
        }
        /// <summary>
        /// St minus half the plate thickness; it feeds ut.
        /// </summary>
        public double GetDrt()
        {
            // Declare local variables
            double drt;

            // Solve for drt
            drt = _webOpeningsModel.Geometry.St - _webOpeningsModel.Geometry.PlateThickness/2;

            // Return
            return drt;
        }
        /// <summary>
        /// Section area minus ΔAs. Because ΔAs already subtracts 2·Ar, the plate area raises this
        /// net value.
        /// </summary>
        public double GetAsn()
        {
            return _webOpeningsModel.Properties.Area-GetDeltaAs();
        }
        /// <summary>
        /// Half the net area minus e·tw; a positive eccentricity lowers it and a negative one
        /// raises it.
        /// </summary>
        public double GetAst()
        {
            return GetAsn()/2 - _webOpeningsModel.Geometry.Eccentricity*_webOpeningsModel.Properties.Tw;
        }
        /// <summary>
        /// Since αvb is capped at 1, the result does not exceed Vpb when Vpb is positive.
        /// </summary>
        public double GetMaximumShearCapacityBottomTee()
        {
            // Get local variables
            double Vmb;

            // Get yield stress of T
            double Vpb= GetVpB();
            double Avb = GetAvb();

            // Solve Vmb
            Vmb = Vpb*Avb;

            // Return
            return Vmb;
        }

        /// <summary>
        /// Sbo is Sb reduced by Ar/2/bf, r = ao/Sbo, and the factor (√6 + ub)/(r + √3) is capped at
        /// 1. For example, ub 0.5, ao 20 and Sbo 5 (r = 4) give 2.949/5.732 ≈ 0.51.
        /// </summary>
        public double GetAvb()
        {
            double Ar = GetAr();

            double ub = GetUb();
            double Sbo = _webOpeningsModel.Geometry.Sb - Ar / 2 / _webOpeningsModel.Properties.Bf;
            double r = _webOpeningsModel.Geometry.OpeningWidth / Sbo;

            return Math.Min((Math.Sqrt(6) + ub) / (r + Math.Sqrt(3)), 1);
        }
        /// <summary>
        /// The formula is ub = 2·Pr·drb/(Vpb·Sb). Pr and Vpb carry the same unit divisor, so the
        /// ratio is the same in every unit mode. A zero Sb or zero web thickness gives a zero
        /// denominator, which yields infinity or NaN.
        /// </summary>
        public double GetUb()
        {
            double Pr = GetPr();
            double drb = GetDrb();
            double Vpb = GetVpB();

            return (2 * Pr * drb) / (Vpb * _webOpeningsModel.Geometry.Sb);
        }
        /// <summary>
        /// The formula is Vpb = Fy·tw·Sb/√3, with the unit divisor applied to Fy. For example, "us"
        /// with Fy 50, tw 0.5 and Sb 6 gives 150/1.732 ≈ 86.6.
        /// </summary>
        public double GetVpB()
        {
            // Get local variables
            double Vpb;
            // CHECK FOR CORRECT MODE
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                Vpb = _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.Sb / Math.Sqrt(3);
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                Vpb = (_webOpeningsModel.Materials.BeamFy/10 )* _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.Sb / Math.Sqrt(3);
            } else
            {
                Vpb = (_webOpeningsModel.Materials.BeamFy/1000) * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.Sb / Math.Sqrt(3);
            }

            // Return
            return Vpb;
        }
        /// <summary>
        /// Mirrors the bottom tee using St, drt, ut and Vpt. Sb and St can differ, so the two tees
        /// generally give different values.
        /// </summary>
        public double GetMaximumShearCapacityTopTee()
        {
            // Get local variables
            double Vmt;

            // Get yield stress of T
            var Vpt= GetVpt();
            var Avt = GetAvt();

            // Solve Vmt
            Vmt = Vpt*Avt;

            // Return
            return Vmt;
        }
        /// <summary>
        /// Same steps as GetAvb with St in place of Sb: Sto = St − Ar/2/bf, r = ao/Sto, and the
        /// factor is capped at 1.
        /// </summary>
        public double GetAvt()
        {
            double Ar = GetAr();
            double ut = GetUt();
            double Sto = _webOpeningsModel.Geometry.St - Ar / 2 / _webOpeningsModel.Properties.Bf;
            double r = _webOpeningsModel.Geometry.OpeningWidth / Sto;

            return Math.Min((Math.Sqrt(6) + ut) / (r + Math.Sqrt(3)), 1);
        }

        /// <summary>
        /// The formula is ut = 2·Pr·drt/(Vpt·St); the unit divisor cancels as in GetUb.
        /// </summary>
        public double GetUt()
        {
            double Pr = GetPr();
            double drt = GetDrt();
            double Vpt = GetVpt();

            return (2 * Pr * drt) / (Vpt * _webOpeningsModel.Geometry.St);
        }
        /// <summary>
        /// The formula is Vpt = Fy·tw·St/√3, with Fy scaled by unit mode as in GetVpB.
        /// </summary>
        public double GetVpt()
        {
            // Get local variables
            double Vpt;
            // CHECK FOR CORRECT MODE
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                Vpt = _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.St / Math.Sqrt(3);
            }
            else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                Vpt = (_webOpeningsModel.Materials.BeamFy /10) * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.St / Math.Sqrt(3);
            } else
            {
                Vpt = (_webOpeningsModel.Materials.BeamFy/1000) * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Geometry.St / Math.Sqrt(3);
            }

            // Return
            return Vpt;
        }
        /// <summary>
        /// Plain sum of the two tee capacities, with no design-method branch.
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
        /// Any DesignMethod other than "ASD", including null, takes the second branch. Both tee
        /// capacities are recomputed on each call.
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
                Vm = (Vmb + Vmt)/omega;
            }
            else
            {
                var phi = GetPhi();
                phi = 1.0;
                Vm = phi*(Vmb + Vmt);
            }

            // Return
            return Vm;
        }
        /// <summary>
        /// Cubic interaction of shear and moment demand over capacity. Both branches are
        /// identical. A zero capacity gives infinity.
        /// </summary>
        public double GetMomentShearInteraction()
        {
            // Get local variables
            double total;
            // Check for design method
            if (_webOpeningsModel.Loads.DesignMethod == "ASD")
            {
                // For example, a shear ratio of 0.5 and a moment ratio of 0.5 give 0.125 + 0.125 =
                // 0.25. A negative load keeps its sign, because the cube of a negative ratio is
                // negative.
                total = Math.Pow(_webOpeningsModel.Loads.Shear_Dead/GetMaximumShearCapacity(), 3) +
                        Math.Pow(_webOpeningsModel.Loads.Moment_Dead / GetMaximumFlexureCapacity(),
                            3);
            }
            else
            {
                total = Math.Pow(_webOpeningsModel.Loads.Shear_Dead/GetMaximumShearCapacity(), 3) +
                        Math.Pow(_webOpeningsModel.Loads.Moment_Dead / GetMaximumFlexureCapacity(),
                            3);
            }

            // Return
            return total;
        }
        /// <summary>
        /// Flange bf/(2·tf) is compared with a constant over √Fy, where the constant is chosen by
        /// unit mode; equality passes. For example, bf 8 and tf 0.5 give 8.
        /// </summary>
        public bool GetWidthToThicknessRatioOfCompressionFlange()
        {
            // Initialize return
            bool result;
            // Store variables
            var bOverT = _webOpeningsModel.Properties.Bf/(2*_webOpeningsModel.Properties.Tf);
            var limit = 0.0;

            // Grab slennderness limits
            if (_webOpeningsModel.UnitsVariables.Units == "us")
            {
                limit = 65/Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            } else if (_webOpeningsModel.UnitsVariables.Units == "si")
            {
                limit = 170/Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            }
            else
            {
                limit = 542/Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            }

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
        /// Web slenderness h/tw uses h = d − 2·tf. Above 520/√Fy the check returns false at once.
        /// Otherwise ao/ho and the summed tee shear are limited by a pair chosen by which side of
        /// 420/√Fy h/tw falls on. For example, Fy 50 gives limits of about 73.5 and 59.4.
        /// </summary>
        public bool GetWidthToThicknessRatioOfBeamWeb()
        {
            // Initialize return
            bool result;

            // Declare local variables
            double hOverTw = (_webOpeningsModel.Properties.Depth - 2 * _webOpeningsModel.Properties.Tf) / _webOpeningsModel.Properties.Tw;
            // The tee capacities here are the unfactored sum, matching GetVm.
            double Vm = GetMaximumShearCapacityTopTee() + GetMaximumShearCapacityBottomTee();
            // Full-web plastic shear, with the unit divisor that the tee shears use.
            double Vn = _webOpeningsModel.Materials.BeamFy * _webOpeningsModel.Properties.Tw * _webOpeningsModel.Properties.Depth / Math.Sqrt(3) /
                (_webOpeningsModel.UnitsVariables.Units == "us" ? 1 : _webOpeningsModel.UnitsVariables.Units == "si" ? 10 : 1000);
            double sqrtFy = Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            double firstCriterion = 520 / sqrtFy;
            double secondCriterion = 420 / sqrtFy;

            // Check the web slenderness limit
            result = hOverTw <= firstCriterion;


            if (!result)
            {
                return result;
            }
            // After the early return h/tw is already within the first limit, so exactly one of the
            // two following blocks runs.
            if (hOverTw <= secondCriterion && hOverTw <= firstCriterion)
            {
                result = (_webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 3) && (Vm < 2.0/3.0 * Vn);
            }
            if (hOverTw > secondCriterion && hOverTw <= firstCriterion)
            {
                result = _webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 2.2 && Vm < 0.45 * Vn;
            }

            // Return
            return result;
        }
        /// <summary>
        /// Two limits in order, returning false at the first failure: ho/d &lt; 0.7, then ao/ho +
        /// 6·ho/d &lt; 5.6. For example, ho 10, d 20 and ao 20 give 0.5, then 2 + 3 = 5, so both
        /// pass.
        /// </summary>
        public bool GetOpeningDimensions()
        {
            // Initialize return
            bool result;

            // Check Cho/Ddepth
            result = _webOpeningsModel.Geometry.OpeningHeight/_webOpeningsModel.Properties.Depth < 0.7;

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
        /// Four checks in order, stopping at the first failure: St and Sb each at least 0.15·d,
        /// then Vt and Vb each at most 12. For example, d 20 needs St and Sb of at least 3.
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
        /// Returns true for every input without reading the model.
        /// </summary>
        public bool GetStabilityConsideration()
        {
            // Initialize return
            bool result = true;

            // Return
            return result;
        }
        /// <summary>
        /// Larger of 2·tw and 5/8; for example, tw 0.25 gives 0.625 and tw 0.5 gives 1.
        /// </summary>
        public double GetCornerRadiiOfOpening()
        {
            // Store local variables
            var twiceTw = 2*_webOpeningsModel.Properties.Tw;
            double fiveEighths = 5.0/8.0;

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
        /// <summary>
        /// Plate width over thickness is compared with 65/√Fy, and equality passes. For example,
        /// 4/0.5 = 8 against about 9.19 at Fy 50 passes.
        /// </summary>
        public bool GetWidthToThicknessRatioOfWebReinforcement()
        {
            // Initialize return
            bool result;

            // Store variables
            var ratio = _webOpeningsModel.Geometry.PlateWidth/_webOpeningsModel.Geometry.PlateThickness;
            var limit = 65/Math.Sqrt(_webOpeningsModel.Materials.BeamFy);

            // Check for ratio
            result = ratio <= limit;

            // Return
            return result;
        }
        /// <summary>
        /// Five conditions in order, each returning false at once on failure: Ar ≤ bf·tf/3, ao/ho ≤
        /// 2.5, min(Sb, St)/tw ≤ 140/√Fy, M/(V·d) ≤ 20, and plate b/t ≤ 65/√Fy.
        /// </summary>
        public bool GetReinforcementOnOneSideOfWeb()
        {
            // Initialize return
            bool result;

            // Store local variables
            var Ar = GetAr();
            var Af = _webOpeningsModel.Properties.Bf * _webOpeningsModel.Properties.Tf;

            // Check Ar <= Af/3
            result = Ar <= Af / 3;

            if (!result)
            {
                return result;
            }

            // Check ao/ho <= 2.5
            result = _webOpeningsModel.Geometry.OpeningWidth / _webOpeningsModel.Geometry.OpeningHeight <= 2.5;

            if (!result)
            {
                return result;
            }

            // Check min(Sb, St)/tw <= 140/sqrt(Fy)
            result = Math.Min(_webOpeningsModel.Geometry.Sb, _webOpeningsModel.Geometry.St)/_webOpeningsModel.Properties.Tw <= 
            140/Math.Sqrt(_webOpeningsModel.Materials.BeamFy);

            if (!result)
            {
                return result;
            }

            // Check M/(V*d) <= 20
            result = _webOpeningsModel.Loads.Moment_Dead/(_webOpeningsModel.Loads.Shear_Dead*_webOpeningsModel.Properties.Depth) <= 
            20;

            // A zero Shear_Dead with a positive moment makes the ratio infinite and the check
            // fails. If the moment is also zero the ratio is NaN, which fails as well.
            if (!result)
            {
                return result;
            }

            // Check plate b/t <= 65/sqrt(Fy)
            result = _webOpeningsModel.Geometry.PlateWidth/_webOpeningsModel.Geometry.PlateThickness <=
                65/Math.Sqrt(_webOpeningsModel.Materials.BeamFy);
            // Return

            return result;
        }
        /// <summary>
        /// L1 is the larger of ao/4 and √3·Ar/(2·tw); for example, ao 20, Ar 2 and tw 0.5 give
        /// max(5, 3.46) = 5. It sets the base-metal rupture length.
        /// </summary>
        public double GetL1()
        {
            // Calculate and return l1
            return Math.Max(_webOpeningsModel.Geometry.OpeningWidth / 4, Math.Sqrt(3) * GetAr() / (2 * _webOpeningsModel.Properties.Tw));
        }
        /// <summary>
        /// Rr is the larger of 2·Pr and 0.75·Fy·Ar. Rn is the product of 0.6, 0.75, the electrode
        /// strength, ao, 0.707 and 1/16, and the result is Rr/Rn/16. A zero electrode strength or
        /// opening width makes Rn zero.
        /// </summary>
        public double GetRequiredWeldSize()
        {
            // Get local variables
            var Ar = GetAr();
            var Pr = GetPr();
            var Rr = Math.Max(2*Pr, 0.75 * _webOpeningsModel.Materials.BeamFy * Ar);
            var Rn = 0.6 * 0.75 * _webOpeningsModel.Materials.ElectrodeStrength * _webOpeningsModel.Geometry.OpeningWidth * 0.707 * 1 / 16.0;

            // Calculate fillet weld size
            var result = Rr / Rn / 16;

            // Return 
            return result;
        }
        /// <summary>
        /// Returns 0.75 · 0.6·Fu · area. The area is plate thickness · L1 · 4 when ReinfSides is
        /// "One_Side", and · 8 for any other value, null included. For example, Fu 65, tp 0.5 and
        /// L1 5 give an area of 10, so the result is 0.75 · 39 · 10 = 292.5.
        /// </summary>
        public double GetShearRuptureStrengthOfBaseMetal()
        {
            // Calculate phi*Rn (terms in kips)
            var FyV = 0.6 * _webOpeningsModel.Materials.BeamFu;
            var ReinfSides = _webOpeningsModel.Geometry.ReinfSides == "One_Side" ? 1 : 2;
            var l1 = GetL1();
            double basemetalArea;

            // Check for number of plates for area
            if (ReinfSides == 1)
            {
                basemetalArea = _webOpeningsModel.Geometry.PlateThickness * l1 * 4;
            }
            else
            {
                basemetalArea = _webOpeningsModel.Geometry.PlateThickness * l1 * 8;
            }
            // Return
            return 0.75 * FyV * basemetalArea;
        }
    }
}
