/*
 * Solves the selected file's beam and sizes a reinforced concrete section from the result; all
 * state lives in MainWindow fields indexed by SELECTEDFILE. InverseGlobal inverts ZEROGLOBALMATRIX
 * and then calls MultiVectors, which builds the nodal action vectors, solves the displacements,
 * recovers actions through GLOBALMATRIX and writes the support reactions onto the nodes.
 * CalcMomentum reads those Reaction values, with the member loads, to fill MOMENTUM point by point
 * and to record slope reversals in IMPORTANTSECTIONS. The section helpers pass results along by
 * parameter: KX_Function takes a KMD, KZ_Function a KX and As_Function a KZ, bounded by Ro, AsMin
 * and AsMax. Spacing, bar count, bar position, per-bar box and crack width follow the same
 * pattern. Most arrays are 1-based with index 0 left at zero, and the short loop counters are
 * checked, so a count past the short range throws OverflowException instead of wrapping.
 */
using DotNetMatrix;
using MahApps.Metro.Controls;
using System;
using System.Windows;
using System.Windows.Markup;

namespace ProjetoTcc
{
    public partial class MainWindow : MetroWindow
    {
        /// <summary>
        /// Inverts the n by n stiffness matrix, where n = 2 * (NUMBERNODES - 1) because nodes 1 to
        /// NUMBERNODES - 1 carry two degrees of freedom each, then runs MultiVectors on the result.
        /// For example, NUMBERNODES = 4 gives n = 6.
        /// </summary>
        private void InverseGlobal()
        {
            // One extra row and column keep the 1-based layout, so a 6 by 6 system is stored as 7
            // by 7 with row 0 and column 0 left at zero.
            INVERSEGLOBALMATRIX = new double[(checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 + 1, (checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 + 1];
            GeneralMatrix generalMatrix = new GeneralMatrix((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2, (checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2);
            short lastRow = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 - 1));
            short row = 0;
            while (row <= lastRow)
            {
                short lastColumn = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 - 1));
                short column = 0;
                while (column <= lastColumn)
                {
                    // GeneralMatrix is 0-based, so entry [r, c] is taken from [r + 1, c + 1] of
                    // the 1-based source.
                    generalMatrix.SetElement((int)row, (int)column, ZEROGLOBALMATRIX[(int)(row + 1), (int)(column + 1)]);
                    column = checked((short)unchecked(column + 1));
                }
                row = checked((short)unchecked(row + 1));
            }
            // The library inverse replaces the copy; ZEROGLOBALMATRIX itself is not touched.
            generalMatrix = generalMatrix.Inverse();
            short lastInverseRow = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 - 1));
            short inverseRow = 0;
            while (inverseRow <= lastInverseRow)
            {
                short lastInverseColumn = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 - 1));
                short inverseColumn = 0;
                while (inverseColumn <= lastInverseColumn)
                {
                    // The inverse goes back shifted by one, and row 0 and column 0 stay zero, so
                    // the 0-to-n loops in MultiVectors add nothing for index 0.
                    INVERSEGLOBALMATRIX[(int)(inverseRow + 1), (int)(inverseColumn + 1)] = generalMatrix.GetElement((int)inverseRow, (int)inverseColumn);
                    inverseColumn = checked((short)unchecked(inverseColumn + 1));
                }
                inverseRow = checked((short)unchecked(inverseRow + 1));
            }
            MultiVectors();
        }

        /// <summary>
        /// Builds four vectors of length n + 1 from the nodes and from INVERSEGLOBALMATRIX and
        /// GLOBALMATRIX, then stores the nonzero vertical totals as node reactions. It needs
        /// INVERSEGLOBALMATRIX filled first, which InverseGlobal does before calling it.
        /// </summary>
        private void MultiVectors()
        {
            VECTORACTIONS = new double[checked((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 + 1)];
            VECTORACTIONSORI = new double[checked((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 + 1)];
            VECTORACTIONSRESULT = new double[checked((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 + 1)];
            VECTORACTIONSTOTAL = new double[checked((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 + 1)];
            VECTORDESL = new double[checked((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2 + 1)];
            short lastNode = checked((short)(checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 1));
            short node = 1;
            while (node <= lastNode)
            {
                // Node i owns slots 2i - 1 (vertical) and 2i (rotation). For node 2 these are
                // slots 3 and 4. A node with Rest set gets 0 in its vertical slot, so its load
                // does not drive the displacements.
                if (FILES[(int)SELECTEDFILE].NODES[(int)node].Rest)
                {
                    VECTORACTIONS[checked(2 * node - 1)] = 0.0;
                }
                else
                {
                    VECTORACTIONS[checked(2 * node - 1)] = FILES[(int)SELECTEDFILE].NODES[(int)node].Load;
                }
                VECTORACTIONS[checked(2 * node)] = FILES[(int)SELECTEDFILE].NODES[(int)node].Momentum;
                node = checked((short)unchecked(node + 1));
            }
            short lastOriginalNode = checked((short)(checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 1));
            short originalNode = 1;
            while (originalNode <= lastOriginalNode)
            {
                // Unlike VECTORACTIONS, this copy keeps the load even at a rested node, so it can
                // be subtracted from the recovered actions later.
                VECTORACTIONSORI[checked(2 * originalNode - 1)] = FILES[(int)SELECTEDFILE].NODES[(int)originalNode].Load;
                VECTORACTIONSORI[checked(2 * originalNode)] = FILES[(int)SELECTEDFILE].NODES[(int)originalNode].Momentum;
                originalNode = checked((short)unchecked(originalNode + 1));
            }
            short lastDisplacement = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2));
            short displacement = 0;
            while (displacement <= lastDisplacement)
            {
                VECTORDESL[(int)displacement] = 0.0;
                displacement = checked((short)unchecked(displacement + 1));
            }
            short lastRow = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2));
            short row = 0;
            while (row <= lastRow)
            {
                short lastColumn = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2));
                short column = 0;
                while (column <= lastColumn)
                {
                    // Displacements are the inverse times the actions. Slot 0 adds nothing because
                    // row 0 and column 0 of the inverse are zero.
                    VECTORDESL[(int)row] = VECTORDESL[(int)row] + INVERSEGLOBALMATRIX[(int)row, (int)column] * VECTORACTIONS[(int)column];
                    column = checked((short)unchecked(column + 1));
                }
                row = checked((short)unchecked(row + 1));
            }
            short lastResultRow = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2));
            short resultRow = 0;
            while (resultRow <= lastResultRow)
            {
                short lastResultColumn = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2));
                short resultColumn = 0;
                while (resultColumn <= lastResultColumn)
                {
                    // Actions are recovered with GLOBALMATRIX, not with ZEROGLOBALMATRIX, which is
                    // the matrix that was inverted.
                    VECTORACTIONSRESULT[(int)resultRow] = VECTORACTIONSRESULT[(int)resultRow] + GLOBALMATRIX[(int)resultRow, (int)resultColumn] * VECTORDESL[(int)resultColumn];
                    resultColumn = checked((short)unchecked(resultColumn + 1));
                }
                resultRow = checked((short)unchecked(resultRow + 1));
            }
            short lastTotal = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2));
            short total = 0;
            while (total <= lastTotal)
            {
                // Recovered actions minus the applied ones leave what the supports carry.
                VECTORACTIONSTOTAL[(int)total] = VECTORACTIONSRESULT[(int)total] - VECTORACTIONSORI[(int)total];
                total = checked((short)unchecked(total + 1));
            }
            short lastCleanup = checked((short)((checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2) * 2 + 2));
            short cleanup = 0;
            while (cleanup <= lastCleanup)
            {
                // Rounding noise is cleared: for example, a total of 0.00005 becomes exactly 0 and
                // is then skipped as a reaction.
                if (Math.Abs(VECTORACTIONSTOTAL[(int)cleanup]) < 0.0001)
                {
                    VECTORACTIONSTOTAL[(int)cleanup] = 0.0;
                }
                cleanup = checked((short)unchecked(cleanup + 1));
            }
            short lastReactionNode = checked((short)(checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 1));
            short reactionNode = 1;
            while (reactionNode <= lastReactionNode)
            {
                // The reactions are stored here, with the rule DrawNodes draws them by, so
                // CalcMomentum reads them whatever the view shows.
                if (VECTORACTIONSTOTAL[checked(2 * reactionNode - 1)] != 0)
                {
                    // Only odd, vertical slots are read. A node whose total is zero is skipped, so
                    // its Reaction keeps whatever value it held before.
                    FILES[(int)SELECTEDFILE].NODES[(int)reactionNode].Reaction = (float)VECTORACTIONSTOTAL[checked(2 * reactionNode - 1)];
                }
                reactionNode = checked((short)unchecked(reactionNode + 1));
            }
        }

        /// <summary>
        /// Largest absolute value in the selected force's VALUE over supports 0 to NUMEROAPOIOS
        /// inclusive. If every value is zero it returns 1, so the result is never zero.
        /// </summary>
        private float GetMaxForce()
        {
            float result = 0f;
            short lastSupport = checked((short)FILES[(int)SELECTEDFILE].NUMEROAPOIOS);
            short support = 0;
            while (support <= lastSupport)
            {
                if (Math.Abs(FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].VALUE[(int)support]) > result)
                {
                    result = Math.Abs(FILES[(int)SELECTEDFILE].FORCE[(int)FILES[(int)SELECTEDFILE].SELECTEDFORCE].VALUE[(int)support]);
                }
                support = checked((short)unchecked(support + 1));
            }
            if (result == 0f)
            {
                result = 1f;
            }
            return result;
        }

        /// <summary>
        /// Same search as GetMaxForce but on signed values of the given Force. Negatives never beat
        /// the starting 0, so a Force with only negative or zero values yields 1.
        /// </summary>
        private float GetMaxForceTotal(Force MaxiForce)
        {
            float result = 0f;
            short lastSupport = checked((short)FILES[(int)SELECTEDFILE].NUMEROAPOIOS);
            short support = 0;
            while (support <= lastSupport)
            {
                if (MaxiForce.VALUE[(int)support] > result)
                {
                    result = MaxiForce.VALUE[(int)support];
                }
                support = checked((short)unchecked(support + 1));
            }
            if (result == 0f)
            {
                result = 1f;
            }
            return result;
        }

        /// <summary>
        /// Sums each force's VALUE times its GAMA, support by support, over forces 0 to
        /// NUMBERFORCES inclusive. The array is sized MAXVIGA + 1 but only slots 0 to NUMEROAPOIOS
        /// are filled. For example, values 10 and 5 with GAMA 1.4 and 1.5 give 14 + 7.5 = 21.5.
        /// </summary>
        private Force CalcMaxForce()
        {
            Force result = default(Force);
            result.VALUE = new float[MAXVIGA + 1];
            short lastSupport = checked((short)FILES[(int)SELECTEDFILE].NUMEROAPOIOS);
            short support = 0;
            while (support <= lastSupport)
            {
                result.VALUE[(int)support] = 0f;
                support = checked((short)unchecked(support + 1));
            }
            short numberForces = FILES[(int)SELECTEDFILE].NUMBERFORCES;
            short force = 0;
            while (force <= numberForces)
            {
                short lastForceSupport = checked((short)FILES[(int)SELECTEDFILE].NUMEROAPOIOS);
                short forceSupport = 0;
                while (forceSupport <= lastForceSupport)
                {
                    result.VALUE[(int)forceSupport] = result.VALUE[(int)forceSupport] + FILES[(int)SELECTEDFILE].FORCE[(int)force].VALUE[(int)forceSupport] * FILES[(int)SELECTEDFILE].FORCE[(int)force].GAMA;
                    forceSupport = checked((short)unchecked(forceSupport + 1));
                }
                force = checked((short)unchecked(force + 1));
            }
            return result;
        }

        /// <summary>
        /// Fills MOMENTUM at every integer position from 1 to the rounded X of the last node,
        /// taking moments about each position of the loads and reactions to its left. Position 0
        /// stays 0. Distances in X units are divided by 100 throughout, and a local extremum is
        /// marked wherever the slope changes sign. It reads the Reaction values that MultiVectors
        /// writes.
        /// </summary>
        private void CalcMomentum()
        {
            float span;
            float previousSlope = 0f;
            int sectionIndex = 1;
            span = (float)Math.Round(FILES[(int)SELECTEDFILE].NODES[checked(FILES[(int)SELECTEDFILE].NUMBERNODES - 1)].X);
            MOMENTUM = new double[checked((int)Math.Round(span) + 1)];
            short index = 0;
            do
            {
                // A do-while, so it clears index 0 even if MAXSECTION is negative, and it runs up
                // to MAXSECTION inclusive.
                IMPORTANTSECTIONS[(int)index] = 0f;
                index = checked((short)unchecked(index + 1));
            }
            while (index <= MAXSECTION);
            short lastPosition = checked((short)Math.Round(span));
            short position = 1;
            while (position <= lastPosition)
            {
                short lastMember = checked((short)(checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 2));
                short member = 1;
                while (member <= lastMember)
                {
                    // Member m spans nodes m and m + 1. A position inside it takes the load on the
                    // covered part, q * a² / 2 with a = (position - X) / 100. For example, q = 10
                    // and a = 2 give 20.
                    if (position > FILES[(int)SELECTEDFILE].NODES[(int)member].X & position <= FILES[(int)SELECTEDFILE].NODES[checked(member + 1)].X)
                    {
                        MOMENTUM[(int)position] = MOMENTUM[(int)position] + (double)(FILES[(int)SELECTEDFILE].MEMBERS[(int)member].q * (((float)position - FILES[(int)SELECTEDFILE].NODES[(int)member].X) / 100f) * (((float)position - FILES[(int)SELECTEDFILE].NODES[(int)member].X) / 100f) / 2f);
                    }
                    if (position > FILES[(int)SELECTEDFILE].NODES[checked(member + 1)].X)
                    {
                        // Once past the member's far node, the whole load q * L / 100 acts at the
                        // member's midpoint, X + L / 2, away from the position.
                        MOMENTUM[(int)position] = MOMENTUM[(int)position] + (double)(FILES[(int)SELECTEDFILE].MEMBERS[(int)member].q * (FILES[(int)SELECTEDFILE].MEMBERS[(int)member].L / 100f) * (((float)position - (FILES[(int)SELECTEDFILE].NODES[(int)member].X + FILES[(int)SELECTEDFILE].MEMBERS[(int)member].L / 2f)) / 100f));
                    }
                    member = checked((short)unchecked(member + 1));
                }
                short lastNode = checked((short)(checked((int)FILES[(int)SELECTEDFILE].NUMBERNODES) - 1));
                short node = 1;
                while (node <= lastNode)
                {
                    if (position > FILES[(int)SELECTEDFILE].NODES[(int)node].X)
                    {
                        // Each reaction left of the position subtracts its force times its
                        // distance, so loads and reactions carry opposite signs.
                        MOMENTUM[(int)position] = MOMENTUM[(int)position] - (double)(FILES[(int)SELECTEDFILE].NODES[(int)node].Reaction * ((float)position - FILES[(int)SELECTEDFILE].NODES[(int)node].X) / 100f);
                    }
                    node = checked((short)unchecked(node + 1));
                }
                // A sign change between the current step and the previous nonzero step marks
                // position - 1 as an extremum. For example, MOMENTUM 3, 5, 4 at positions 4, 5, 6
                // records 5. Slot 0 is never written, since sectionIndex starts at 1.
                if ((MOMENTUM[(int)position] - MOMENTUM[checked(position - 1)] > 0.0 & (double)previousSlope < 0.0))
                {
                    IMPORTANTSECTIONS[sectionIndex] = checked((float)(position - 1));
                    sectionIndex = checked(sectionIndex + 1);
                }
                if ((MOMENTUM[(int)position] - MOMENTUM[checked(position - 1)] < 0.0 & (double)previousSlope > 0.0))
                {
                    IMPORTANTSECTIONS[sectionIndex] = checked((float)(position - 1));
                    sectionIndex = checked(sectionIndex + 1);
                }
                // Flat steps leave previousSlope alone, so a plateau between a rise and a fall
                // still counts as a reversal.
                if (MOMENTUM[position] != MOMENTUM[checked(position - 1)])
                {
                    previousSlope = (float)(MOMENTUM[position] - MOMENTUM[checked(position - 1)]);
                }
                position = checked((short)unchecked(position + 1));
            }
        }

        /// <summary>
        /// Minimum effective depth for Md. The strain ratio concreteStrain / (concreteStrain +
        /// steelStrain) fixes the neutral-axis ratio, and the square root of |Md| over the
        /// resisting term gives the depth. Multiplying by 100 rescales it to the units bw comes in.
        /// </summary>
        private float Dmin_Function(float Md, float bw, float fck)
        {
            float steelStrain;
            float concreteStrain;
            if (FILES[(int)SELECTEDFILE].TIPOACO == 25)
            {
                steelStrain = 1.04f;
            }
            else
            {
                steelStrain = 2.07f;
            }
            if (FILES[(int)SELECTEDFILE].TIPOCONCRETO < 50)
            {
                concreteStrain = 3.5f;
            }
            else
            {
                // Integer subtraction first, then a double division. For TIPOCONCRETO = 50 this
                // gives 2.6 + 35 * 0.4⁴ = 3.496.
                concreteStrain = (float)(2.6 + 35.0 * Math.Pow(checked(90 - FILES[(int)SELECTEDFILE].TIPOCONCRETO) / 100.0, 4.0));
            }
            float ratio = concreteStrain / (concreteStrain + steelStrain);
            // With 3.5 and 2.07, ratio = 0.628 and 0.68 * 0.628 - 0.272 * 0.628² is about 0.320.
            // bw / 100 and fck * 1000 / 1.4 rescale the width and strength before dividing.
            return (float)Math.Pow(Math.Abs(Md) / (bw / 100f * (fck * 1000f / 1.4) * (0.68 * (double)ratio - 0.272 * Math.Pow((double)ratio, 2.0))), 0.5) * 100f;
        }

        /// <summary>
        /// Dimensionless moment. For example, Md = 100, bw = 20, d = 45 and fck = 25 give 100 /
        /// (0.2 * 0.2025 * 17857) = 0.138.
        /// </summary>
        private float KMD_Function(float Md, float bw, float d, float fck)
        {
            return (float)(Math.Abs(Md) / (bw / 100f * Math.Pow((double)(d / 100f), 2.0) * (fck * 1000f / 1.4)));
        }

        /// <summary>
        /// Relative neutral-axis depth from KMD, with lambda and alpha reduced linearly above fck
        /// 50. If 2 * KMD / alpha exceeds 1, Math.Pow of a negative base to 0.5 returns NaN. For
        /// KMD = 0.138 the result is about 0.223.
        /// </summary>
        private float KX_Function(float fck, float KMD)
        {
            float lambda;
            float alpha;
            if (fck <= 50f)
            {
                lambda = 0.8f;
                alpha = 0.85f;
            }
            else
            {
                lambda = (float)(0.8 - (double)((fck - 50f) / 400f));
                alpha = (float)(0.85 * (1f - (fck - 50f) / 200f));
            }
            return (float)((1.0 - Math.Pow((double)(1f - 2f * KMD / alpha), 0.5)) / (double)lambda);
        }

        /// <summary>
        /// Lever-arm ratio using the same lambda rule as KX_Function. For KX = 0.223, 1 - 0.8 *
        /// 0.223 / 2 = 0.911.
        /// </summary>
        private float KZ_Function(float fck, float KX)
        {
            float lambda;
            if (fck <= 50f)
            {
                lambda = 0.8f;
            }
            else
            {
                lambda = (float)(0.8 - (double)((fck - 50f) / 400f));
            }
            return 1f - lambda * KX / 2f;
        }

        /// <summary>
        /// Steel area from the lever arm KZ * d / 100 and the design strength fyk / 1.15. For
        /// example, Md = 100, KZ = 0.911, d = 45 and fyk = 50 give 5.61.
        /// </summary>
        private float As_Function(float Md, float KZ, float d, float fyk)
        {
            return (float)(Math.Abs(Md) / (KZ * (d / 100f) * fyk / 1.15));
        }

        /// <summary>
        /// Ratio later divided by 100 in AsMin_Function. It never returns less than 0.15: fck 25
        /// and fyk 50 give 0.144, which is raised to 0.15, while fck 40 gives 0.23.
        /// </summary>
        private float Ro_Function(float fck, float fyk)
        {
            float ro = (float)(0.035 * (fck * 1000f / 1.4) / (fyk * 100f / 1.15));
            if (ro < 0.15)
            {
                ro = 0.15f;
            }
            return ro;
        }

        /// <summary>
        /// For example, Ro 0.15, bw 20 and h 50 give 1.5.
        /// </summary>
        private float AsMin_Function(float Ro, float bw, float h)
        {
            return Ro / 100f * bw * h;
        }

        /// <summary>
        /// For example, bw 20 and h 50 give 40.
        /// </summary>
        private float AsMax_Function(float bw, float h)
        {
            return (float)(0.04 * bw * h);
        }

        /// <summary>
        /// Horizontal clear spacing: the larger of the diameter-based minimum and 1.2 times the
        /// aggregate size, each plus 1.04 times the diameter.
        /// </summary>
        private float Ah_Function(float BarDiameter, float BritaType)
        {
            if (BarDiameter == 0f)
            {
                // Diameters come in hundredths and 0 falls back to 125, so 125 becomes 1.25 after
                // the next line. Every diameter-taking function below repeats this.
                BarDiameter = 125f;
            }
            BarDiameter /= 100f;
            float minimumSpacing = (float)Math.Max(2.0 + 1.04 * (double)BarDiameter, 2.08 * (double)BarDiameter);
            float aggregateSize = default(float);
            // A BritaType other than 0 to 3 leaves the aggregate size at 0, so only the diameter
            // term counts.
            if (BritaType == 0f)
            {
                aggregateSize = 0.95f;
            }
            if (BritaType == 1f)
            {
                aggregateSize = 1.9f;
            }
            if (BritaType == 2f)
            {
                aggregateSize = 2.5f;
            }
            if (BritaType == 3f)
            {
                aggregateSize = 3.8f;
            }
            // For diameter 125 and BritaType 1: max(3.3, 2.6) = 3.3 against 2.28 + 1.3 = 3.58, so
            // 3.58.
            return (float)Math.Max((double)minimumSpacing, 1.2 * (double)aggregateSize + 1.04 * (double)BarDiameter);
        }

        /// <summary>
        /// Vertical spacing, like Ah_Function but with 0.5 times the aggregate size, then raised to
        /// a half step.
        /// </summary>
        private float Av_Function(float BarDiameter, float BritaType)
        {
            if (BarDiameter == 0f)
            {
                BarDiameter = 125f;
            }
            BarDiameter /= 100f;
            float spacing = (float)Math.Max(2.0 + 1.04 * (double)BarDiameter, 2.08 * (double)BarDiameter);
            float aggregateSize = default(float);
            if (BritaType == 0f)
            {
                aggregateSize = 0.95f;
            }
            if (BritaType == 1f)
            {
                aggregateSize = 1.9f;
            }
            if (BritaType == 2f)
            {
                aggregateSize = 2.5f;
            }
            if (BritaType == 3f)
            {
                aggregateSize = 3.8f;
            }
            spacing = (float)Math.Max((double)spacing, 0.5 * (double)aggregateSize + 1.04 * (double)BarDiameter);
            // Anything above its rounded integer goes to the next half, and anything at or below
            // it goes to that integer: 3.3 becomes 3.5 and 3.7 becomes 4. Math.Round rounds halves
            // to even, so 3.5 becomes 4 while 2.5 stays 2.5.
            if (spacing > Math.Round((double)spacing))
            {
                spacing = (float)(Math.Round((double)spacing) + 0.5);
            }
            else
            {
                spacing = (float)Math.Round((double)spacing);
            }
            return spacing;
        }

        /// <summary>
        /// Width left for bars: bw minus, on each side, the cover, 0.63 and half of 1.04 times the
        /// diameter. A class other than 1 to 4 leaves the cover at 0.
        /// </summary>
        private float Adisponivel_Function(float ClasseAgressividade, float bw, float BarDiameter)
        {
            float cover = default(float);
            if (ClasseAgressividade == 1f)
            {
                cover = 2.5f;
            }
            if (ClasseAgressividade == 2f)
            {
                cover = 3f;
            }
            if (ClasseAgressividade == 3f)
            {
                cover = 4f;
            }
            if (ClasseAgressividade == 4f)
            {
                cover = 5f;
            }
            if (BarDiameter == 0f)
            {
                BarDiameter = 125f;
            }
            BarDiameter /= 100f;
            // Cover is at least diameter - 0.63.
            if ((double)cover < (double)BarDiameter - 0.63)
            {
                cover = (float)((double)BarDiameter - 0.63);
            }
            // For example, bw 20, class 2 and diameter 125 give 20 - 2 * (3 + 0.63 + 0.65) =
            // 11.44.
            return (float)((double)bw - 2.0 * ((double)cover + 0.63 + 1.04 * (double)BarDiameter / 2.0));
        }

        /// <summary>
        /// Bars needed for AreaSection, rounding up except when the excess over a whole count is
        /// under 0.1.
        /// </summary>
        private float NumBarras_Function(float BarDiameter, float AreaSection)
        {
            if (BarDiameter == 0f)
            {
                BarDiameter = 125f;
            }
            BarDiameter /= 100f;
            float barArea = (float)(3.1415926535897931 * Math.Pow((double)BarDiameter, 2.0) / 4.0);
            float count = AreaSection / barArea;
            float rounded = (float)Math.Round((double)count);
            // With diameter 125, one bar has area 1.227. An area of 6.2 needs 5.05 bars and stays
            // 5; an area of 6.5 needs 5.30 and becomes 6; an area of 5.61 needs 4.57 and becomes
            // 5.
            if (rounded - count < 0f)
            {
                if (Math.Abs(rounded - count) < 0.1)
                {
                    count = rounded;
                }
                else
                {
                    count = rounded + 1f;
                }
            }
            else
            {
                count = rounded;
            }
            return count;
        }

        /// <summary>
        /// Returns floor(Adisp / Ah) + 1, the gaps that fit plus one. The rounding test floors
        /// every positive quotient, halves included. For example, 11.44 / 3.58 = 3.2 gives 4.
        /// </summary>
        private float NumMaxEspaco_Function(float Adisp, float Ah)
        {
            float count = Adisp / Ah;
            if ((double)(Adisp / Ah) < Math.Round((double)count))
            {
                count = (float)(Math.Round((double)count) - 1.0);
            }
            else
            {
                count = (float)Math.Round((double)count);
            }
            count = count + 1f;
            return count;
        }

        /// <summary>
        /// Centre of bar BarNumber, placed row by row with NumMaxEspaco bars per row. Odd bars fill
        /// from the left edge and even bars from the right, moving inward, and rows step by the
        /// rounded Av.
        /// </summary>
        private Point BarPosition_Function(int BarNumber, float Ah, float Av, float ClasseAgressividade, float BarDiameter, int NumMaxEspaco, float size, float bw)
        {
            Point result = default(Point);
            if (BarDiameter == 0f)
            {
                BarDiameter = 125f;
            }
            BarDiameter /= 100f;
            double cover = default(double);
            if (ClasseAgressividade == 1f)
            {
                cover = 2.5;
            }
            if (ClasseAgressividade == 2f)
            {
                cover = 3.0;
            }
            if (ClasseAgressividade == 3f)
            {
                cover = 4.0;
            }
            if (ClasseAgressividade == 4f)
            {
                cover = 5.0;
            }
            if (cover < (double)BarDiameter - 0.63)
            {
                cover = (double)BarDiameter - 0.63;
            }
            // Row number is the ceiling of BarNumber / NumMaxEspaco: bar 5 of 4 per row lies in
            // row 2, and bar 4 in row 1.
            double layer = (double)BarNumber / (double)NumMaxEspaco;
            double roundedLayer = Math.Round(layer);
            if (roundedLayer < layer)
            {
                layer = roundedLayer + 1.0;
            }
            else
            {
                layer = roundedLayer;
            }
            double firstX = Math.Round(cover + 0.63 + 1.04 * (double)BarDiameter / 2.0, 2);
            double firstY = cover + 0.63 + 1.04 * (double)BarDiameter / 2.0;
            firstY = Math.Round(firstY, 2);
            // Position within the row, 1-based. For example, bar 6 with 4 per row is 2.
            int barInLayer = checked((int)Math.Round((double)BarNumber - (layer - 1.0) * (double)NumMaxEspaco));
            int remainder;
            Math.DivRem(barInLayer, 2, out remainder);
            Ah = (float)Math.Round((double)Ah, 2);
            // An odd k sits (k - 1) / 2 gaps from the left; an even k sits (k - 2) / 2 gaps in
            // from the right end at NumMaxEspaco - 1 gaps. For example, class 2, diameter 125, Ah
            // 3.58 and 4 per row put bar 2 at 4.28 + 3 * 3.58 = 15.02.
            if (remainder != 0)
            {
                result.X = Math.Round(firstX + ((double)checked(barInLayer + 1) / 2.0 - 1.0) * (double)Ah, 2);
            }
            else
            {
                result.X = Math.Round(firstX + ((double)NumMaxEspaco - (double)checked(barInLayer - 2) / 2.0 - 1.0) * (double)Ah, 2);
            }
            result.Y = firstY + (layer - 1.0) * Math.Round((double)Av, 2);
            return result;
        }

        /// <summary>
        /// Stores for one bar of BARRASECTION the bounds of a square of side 15 diameters centred
        /// on its position: a and b horizontally, c above and d below.
        /// </summary>
        private void abcd_Function(float Section, float BarNumber, float BarDiameter, float bw)
        {
            if (BarDiameter == 0f)
            {
                BarDiameter = 125f;
            }
            BarDiameter /= 100f;
            checked
            {
                // Section and BarNumber are rounded and converted inside checked, so an
                // out-of-range value throws OverflowException. For diameter 125, a = X - 9.375.
                BARRASECTION[(int)Math.Round((double)Section)].a[(int)Math.Round((double)BarNumber)] = (float)(BARRASECTION[(int)Math.Round((double)Section)].Position[(int)Math.Round((double)BarNumber)].X - 7.5 * (double)BarDiameter);
            }
            checked
            {
                BARRASECTION[(int)Math.Round((double)Section)].b[(int)Math.Round((double)BarNumber)] = (float)(BARRASECTION[(int)Math.Round((double)Section)].Position[(int)Math.Round((double)BarNumber)].X + 7.5 * (double)BarDiameter);
            }
            checked
            {
                BARRASECTION[(int)Math.Round((double)Section)].c[(int)Math.Round((double)BarNumber)] = (float)(BARRASECTION[(int)Math.Round((double)Section)].Position[(int)Math.Round((double)BarNumber)].Y + 7.5 * (double)BarDiameter);
            }
            checked
            {
                BARRASECTION[(int)Math.Round((double)Section)].d[(int)Math.Round((double)BarNumber)] = (float)(BARRASECTION[(int)Math.Round((double)Section)].Position[(int)Math.Round((double)BarNumber)].Y - 7.5 * (double)BarDiameter);
            }
        }

        /// <summary>
        /// Characteristic crack width, in mm, at bar BarNumber of the section (NBR 6118, 17.3.3.2):
        /// the smaller of w1 and w2, with the steel stress of the cracked section under the
        /// service moment. Md is the design moment in kN·m; bw, h and d are in cm.
        /// </summary>
        private float wFissuracao_Function(float BarDiameter, float fyk, float fck, float Section, float BarNumber, float NumBar, float bw, float h, float d, float Md)
        {
            if (BarDiameter == 0f)
            {
                BarDiameter = 125f;
            }
            BarDiameter /= 100f;
            // One bar's area goes into ro, while NumBar bars make the steel area used for the
            // cracked section. A NumBar of 0 makes x NaN.
            double barArea = 3.1415926535897931 * Math.Pow((double)BarDiameter, 2.0) / 4.0;
            double steelArea = (double)NumBar * barArea;
            // The concrete around the bar is the box that abcd_Function and Checkabcd_Function
            // bound.
            Barra bar = BARRASECTION[(int)Math.Round((double)Section)];
            int index = (int)Math.Round((double)BarNumber);
            // Ratio of one bar's area to its box. For an unchanged 15-diameter box at diameter
            // 125, this is 1.227 / 351.6 = 0.0035.
            double ro = barArea / ((double)(bar.b[index] - bar.a[index]) * (double)(bar.c[index] - bar.d[index]));
            // Service moment in kN·cm.
            double moment = (double)Math.Abs(Md) / 1.4 * 100.0;
            // Cracked section (stage II) with alphaE = 15: neutral axis x, inertia and steel
            // stress, in kN/cm², times 10 for MPa.
            double alphaE = 15.0;
            // Root of bw * x² / 2 = alphaE * As * (d - x). For example, bw 20, d 45 and four bars
            // of 125 give x = 14.9.
            double x = alphaE * steelArea / (double)bw * (-1.0 + Math.Sqrt(1.0 + 2.0 * (double)bw * (double)d / (alphaE * steelArea)));
            double inertia = (double)bw * Math.Pow(x, 3.0) / 3.0 + alphaE * steelArea * Math.Pow((double)d - x, 2.0);
            double sigma = alphaE * moment * ((double)d - x) / inertia * 10.0;
            double eta1;
            // Only fyk exactly 25 takes 1.0; any other value takes 2.25.
            if (fyk == 25f)
            {
                eta1 = 1.0;
            }
            else
            {
                eta1 = 2.25;
            }
            double fctm;
            // For fck 25, fctm = 0.3 * 25^(2/3) = 2.57.
            if (fck <= 50f)
            {
                fctm = 0.3 * Math.Pow((double)fck, 2.0 / 3.0);
            }
            else
            {
                fctm = 2.12 * Math.Log(1.0 + 0.11 * (double)fck);
            }
            // The diameter in mm and Es = 210000 MPa.
            double factor = (double)BarDiameter * 10.0 / (12.5 * eta1) * sigma / 210000.0;
            // Two estimates share the same factor: w1 grows with sigma over fctm, and w2 with the
            // inverse of the bar ratio ro.
            double w1 = factor * 3.0 * sigma / fctm;
            double w2 = factor * (4.0 / ro + 45.0);
            return (float)Math.Min(w1, w2);
        }
    }
}
