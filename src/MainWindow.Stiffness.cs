/*
 * Builds a one-dimensional beam model along the x axis from the selected file's VIGAS and PILARES,
 * then prepares its stiffness system. CreateNode clears old data and walks from the left end to
 * the right end, placing nodes with AddNode and the member between each pair of consecutive nodes
 * with AddMember. NUMBERNODES serves as the running next-node counter throughout.
 * TransformForcestoNodes turns member loads into node loads and moments, and CalcMatrizRig fills
 * each member's 4x4 stiffness matrix and hands off to CalcGlobalRig, which assembles, applies
 * supports and calls InverseGlobal. All of these share FILES[SELECTEDFILE], so they depend on the
 * numbering CreateNode leaves behind.
 */
using System;

namespace ProjetoTcc
{
    public partial class MainWindow
    {
        /// <summary>
        /// Nodes are numbered from 1. Each AddMember call links the previous node to the node just
        /// added, so member k always runs from node k to node k+1. When this returns, NUMBERNODES
        /// is one past the last node number.
        /// </summary>
        private void CreateNode()
        {
            CalcA1A2();
            CalcSelfWeightValue();
            //Node and Member Counter

            //Limpar valores
            ClearNodes();
            ClearMembers();


            //Cálculo da Força máxima para todas as vigas

            Force MaxForce = CalcMaxForce();

            // Node numbering starts at 1, so MEMBERS[0] is never filled and stays cleared with
            // zero load and length.
            FILES[SELECTEDFILE].NUMBERNODES = 1;
            float BARPOS;

            BARPOS = 0;

            // Node 1 at x = 0 starts as a support; the overhang branch below can re-mark it as
            // free.
            AddNode(FILES[SELECTEDFILE].NUMBERNODES, BARPOS, true);
            FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);

            for (short I = 0; I <= FILES[SELECTEDFILE].NUMEROAPOIOS; I++)
            {
                // Handles a left overhang. If its length is 0, node 1 stays a support at x = 0 and
                // this branch adds nothing.
                if (I == 0 & FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0)
                {
                    // Rewrites node 1 (NUMBERNODES - 1) as free, because with an overhang x = 0 is
                    // the free tip, not a support.
                    AddNode((short)(FILES[SELECTEDFILE].NUMBERNODES - 1), BARPOS, false);

                    BARPOS = (float)(BARPOS + FILES[SELECTEDFILE].VIGAS[I].Comprimento);

                    // Worked example: Comprimento 100, A2 10, column X 40 gives free nodes at 0
                    // and 110 and a support at the column centre, 120. The members are 110 long
                    // (beam, loaded) and 20 - 10 = 10 long (column part, no load), and BARPOS ends
                    // at 120.
                    if (FILES[SELECTEDFILE].VIGAS[I].A2 < FILES[SELECTEDFILE].PILARES[I + 1].X / 2d)
                    {
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].VIGAS[I].A2), false);
                        // BARPOS already equals Comprimento here, so the length BARPOS + A2 is the
                        // overhang plus A2. The beam's second moment is Largura·Altura³/12.
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, MaxForce.VALUE[I], FILES[SELECTEDFILE].VIGAS[I].Largura * Math.Pow(FILES[SELECTEDFILE].VIGAS[I].Altura, 3) / 12, BARPOS + FILES[SELECTEDFILE].VIGAS[I].A2);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d), true);
                        // This stretch lies within the column, so it carries no load (q = 0) and
                        // takes its second moment from the PILARES Y value instead of the beam
                        // section.
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, 0f, FILES[SELECTEDFILE].PILARES[I + 1].Y * 29791000d / 12, FILES[SELECTEDFILE].PILARES[I + 1].X / 2d - FILES[SELECTEDFILE].VIGAS[I].A2);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        BARPOS = (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d);

                    }
                    else if (FILES[SELECTEDFILE].VIGAS[I].A2 == FILES[SELECTEDFILE].PILARES[I + 1].X / 2d)
                    {
                        // When A2 equals half the column width, the extra node would sit on the
                        // column centre, so one loaded member goes straight to the support node.
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d), true);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, MaxForce.VALUE[I], FILES[SELECTEDFILE].VIGAS[I].Largura * Math.Pow(FILES[SELECTEDFILE].VIGAS[I].Altura, 3) / 12, BARPOS + FILES[SELECTEDFILE].VIGAS[I].A2);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        BARPOS = (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d);

                    }
                }
                // Interior spans. On entry BARPOS is the centre of column I, and on exit it is the
                // centre of column I+1. At most one of the four branches runs, since each pairs <
                // or == on A1 with < or == on A2.
                if (I > 0 & I < FILES[SELECTEDFILE].NUMEROAPOIOS)
                {
                    if (FILES[SELECTEDFILE].VIGAS[I].A1 < FILES[SELECTEDFILE].PILARES[I].X / 2d & FILES[SELECTEDFILE].VIGAS[I].A2 < FILES[SELECTEDFILE].PILARES[I + 1].X / 2d)
                    {
                        // The first node sits A1 back from the face of column I (centre + X/2).
                        // The member reaching it from the column-centre node is column-stiff and
                        // unloaded.
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d - FILES[SELECTEDFILE].VIGAS[I].A1), false);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, 0f, FILES[SELECTEDFILE].PILARES[I].Y * 29791000d / 12, FILES[SELECTEDFILE].PILARES[I].X / 2d - FILES[SELECTEDFILE].VIGAS[I].A1);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        // Worked example: BARPOS 120, PILARES[I].X 40, A1 5, Comprimento 300, A2
                        // 10, PILARES[I+1].X 30 gives nodes at 135, 450 and 455 (support). The
                        // member lengths are 15, 315 and 5, and BARPOS becomes 455.
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].VIGAS[I].A2), false);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, MaxForce.VALUE[I], FILES[SELECTEDFILE].VIGAS[I].Largura * Math.Pow(FILES[SELECTEDFILE].VIGAS[I].Altura, 3) / 12, FILES[SELECTEDFILE].VIGAS[I].A1 + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].VIGAS[I].A2);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        // The span ends on a support node at the centre of column I+1. That node
                        // becomes the start node for the next span's first member.
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d), true);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, 0f, FILES[SELECTEDFILE].PILARES[I + 1].Y * 29791000d / 12, FILES[SELECTEDFILE].PILARES[I + 1].X / 2d - FILES[SELECTEDFILE].VIGAS[I].A2);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        // BARPOS moves by half of column I, plus the clear length, plus half of
                        // column I+1, which lands on the next column centre whichever branch ran.
                        BARPOS = (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d);
                    }
                    // With A2 at half the width of column I+1, the loaded member runs straight to
                    // that column's centre, so only two members are added.
                    if (FILES[SELECTEDFILE].VIGAS[I].A1 < FILES[SELECTEDFILE].PILARES[I].X / 2d & FILES[SELECTEDFILE].VIGAS[I].A2 == FILES[SELECTEDFILE].PILARES[I + 1].X / 2d)
                    {
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d - FILES[SELECTEDFILE].VIGAS[I].A1), false);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, 0f, FILES[SELECTEDFILE].PILARES[I].Y * 29791000d / 12, FILES[SELECTEDFILE].PILARES[I].X / 2d - FILES[SELECTEDFILE].VIGAS[I].A1);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d), true);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, MaxForce.VALUE[I], FILES[SELECTEDFILE].VIGAS[I].Largura * Math.Pow(FILES[SELECTEDFILE].VIGAS[I].Altura, 3) / 12, FILES[SELECTEDFILE].VIGAS[I].A1 + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].VIGAS[I].A2);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        BARPOS = (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d);
                    }
                    // With A1 at half the width of column I, no short member is needed at the
                    // start. The loaded member leaves the column-centre node directly.
                    if (FILES[SELECTEDFILE].VIGAS[I].A1 == FILES[SELECTEDFILE].PILARES[I].X / 2d & FILES[SELECTEDFILE].VIGAS[I].A2 < FILES[SELECTEDFILE].PILARES[I + 1].X / 2d)
                    {
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].VIGAS[I].A2), false);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, MaxForce.VALUE[I], FILES[SELECTEDFILE].VIGAS[I].Largura * Math.Pow(FILES[SELECTEDFILE].VIGAS[I].Altura, 3) / 12, FILES[SELECTEDFILE].VIGAS[I].A1 + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].VIGAS[I].A2);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d), true);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, 0f, FILES[SELECTEDFILE].PILARES[I + 1].Y * 29791000d / 12, FILES[SELECTEDFILE].PILARES[I + 1].X / 2d - FILES[SELECTEDFILE].VIGAS[I].A2);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        BARPOS = (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d);
                    }
                    // Both A values equal half the column widths, so a single loaded member spans
                    // from one column centre to the next.
                    if (FILES[SELECTEDFILE].VIGAS[I].A1 == FILES[SELECTEDFILE].PILARES[I].X / 2d & FILES[SELECTEDFILE].VIGAS[I].A2 == FILES[SELECTEDFILE].PILARES[I + 1].X / 2d)
                    {
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d), true);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, MaxForce.VALUE[I], FILES[SELECTEDFILE].VIGAS[I].Largura * Math.Pow(FILES[SELECTEDFILE].VIGAS[I].Altura, 3) / 12, FILES[SELECTEDFILE].VIGAS[I].A1 + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].VIGAS[I].A2);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        BARPOS = (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento + FILES[SELECTEDFILE].PILARES[I + 1].X / 2d);
                    }

                }

                // Right overhang past the last column. BARPOS is that column's centre, and the tip
                // node is left free (Rest false).
                if (I == FILES[SELECTEDFILE].NUMEROAPOIOS & FILES[SELECTEDFILE].VIGAS[I].Comprimento > 0)
                {
                    // Worked example: BARPOS 455, X 30, A1 5, Comprimento 80 gives nodes at 465
                    // and 550. The members are 10 (column part) and 85 (loaded), and BARPOS ends
                    // at 550.
                    if (FILES[SELECTEDFILE].VIGAS[I].A1 < FILES[SELECTEDFILE].PILARES[I].X / 2d)
                    {
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d - FILES[SELECTEDFILE].VIGAS[I].A1), false);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, 0f, FILES[SELECTEDFILE].PILARES[I].Y * 29791000d / 12, FILES[SELECTEDFILE].PILARES[I].X / 2d - FILES[SELECTEDFILE].VIGAS[I].A1);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento), false);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, MaxForce.VALUE[I], FILES[SELECTEDFILE].VIGAS[I].Largura * Math.Pow(FILES[SELECTEDFILE].VIGAS[I].Altura, 3) / 12, FILES[SELECTEDFILE].VIGAS[I].A1 + FILES[SELECTEDFILE].VIGAS[I].Comprimento);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        BARPOS = (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento);
                    }
                    // Here A1 reaches the column centre, so one loaded member of length X/2 +
                    // Comprimento runs from the centre to the tip.
                    if (FILES[SELECTEDFILE].VIGAS[I].A1 == FILES[SELECTEDFILE].PILARES[I].X / 2d)
                    {
                        AddNode(FILES[SELECTEDFILE].NUMBERNODES, (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento), false);
                        AddMember(FILES[SELECTEDFILE].NUMBERNODES, MaxForce.VALUE[I], FILES[SELECTEDFILE].VIGAS[I].Largura * Math.Pow(FILES[SELECTEDFILE].VIGAS[I].Altura, 3) / 12, FILES[SELECTEDFILE].VIGAS[I].A1 + FILES[SELECTEDFILE].VIGAS[I].Comprimento);
                        FILES[SELECTEDFILE].NUMBERNODES = (short)(FILES[SELECTEDFILE].NUMBERNODES + 1);
                        BARPOS = (float)(BARPOS + FILES[SELECTEDFILE].PILARES[I].X / 2d + FILES[SELECTEDFILE].VIGAS[I].Comprimento);
                    }

                }
            }
        }

        /// <summary>
        /// Resets the fixed 63 node slots (0 to 62) so that nothing from an earlier model remains
        /// in unused slots.
        /// </summary>
        private void ClearNodes()
        {
            for (short I = 0; I <= 62; I++)
            {
                FILES[SELECTEDFILE].NODES[I].Load = 0;
                FILES[SELECTEDFILE].NODES[I].Momentum = 0;
                FILES[SELECTEDFILE].NODES[I].Reaction = 0;
                FILES[SELECTEDFILE].NODES[I].Rest = false;
                FILES[SELECTEDFILE].NODES[I].X = 0;
            }
        }

        /// <summary>
        /// Resets the fixed 69 member slots (0 to 68). Each one also gets the current E, so every
        /// member carries E even if AddMember does not set it.
        /// </summary>
        private void ClearMembers()
        {
            for (short I = 0; I <= 68; I++)
            {
                FILES[SELECTEDFILE].MEMBERS[I].Inicial = 0;
                FILES[SELECTEDFILE].MEMBERS[I].Final = 0;
                FILES[SELECTEDFILE].MEMBERS[I].q = 0;
                FILES[SELECTEDFILE].MEMBERS[I].E = E;
                FILES[SELECTEDFILE].MEMBERS[I].I = 0;
                FILES[SELECTEDFILE].MEMBERS[I].L = 0;
            }
        }

        /// <summary>
        /// Writes only position and support flag; load, moment and reaction are left as ClearNodes
        /// set them.
        /// </summary>
        private void AddNode(short NUMBER, float X, bool Rest)
        {
            FILES[SELECTEDFILE].NODES[NUMBER].X = X;
            FILES[SELECTEDFILE].NODES[NUMBER].Rest = Rest;
        }

        /// <summary>
        /// Fills member NUMBER - 1 as the link from node NUMBER - 1 to node NUMBER, so it must be
        /// called right after AddNode(NUMBER, ...) and before the counter is bumped.
        /// </summary>
        private void AddMember(short NUMBER, float q, double I, double L)
        {
            FILES[SELECTEDFILE].MEMBERS[NUMBER - 1].Inicial = (short)(NUMBER - 1);
            FILES[SELECTEDFILE].MEMBERS[NUMBER - 1].Final = NUMBER;
            FILES[SELECTEDFILE].MEMBERS[NUMBER - 1].q = q;
            FILES[SELECTEDFILE].MEMBERS[NUMBER].E = E;
            FILES[SELECTEDFILE].MEMBERS[NUMBER - 1].I = I / 100000000d;
            FILES[SELECTEDFILE].MEMBERS[NUMBER - 1].L = (float)L;
        }

        /// <summary>
        /// Each node takes half of the uniform load from the members on either side, qL/2, plus the
        /// fixed-end moments qL²/12. This works for end nodes too because MEMBERS[0] and the member
        /// after the last node stay cleared at zero.
        /// </summary>
        private void TransformForcestoNodes()
        {
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMBERNODES - 1; I++)
            {
                FILES[SELECTEDFILE].NODES[I].Load = -(FILES[SELECTEDFILE].MEMBERS[I - 1].q * (FILES[SELECTEDFILE].MEMBERS[I - 1].L / 100f) / 2f) - (FILES[SELECTEDFILE].MEMBERS[I].q * (FILES[SELECTEDFILE].MEMBERS[I].L / 100f) / 2f);
                // The moment equals q₍I-1₎L₍I-1₎²/12 - q₍I₎L₍I₎²/12. In the example above that is
                // 10·16/12 ≈ 13.33.
                FILES[SELECTEDFILE].NODES[I].Momentum = (float)(-(-(FILES[SELECTEDFILE].MEMBERS[I - 1].q * Math.Pow(FILES[SELECTEDFILE].MEMBERS[I - 1].L / 100f, 2) / 12) + (FILES[SELECTEDFILE].MEMBERS[I].q * Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 2) / 12)));
            }
        }

        /// <summary>
        /// Uses 1-based entries 1 to 4, in the order: node i translation, node i rotation, node i+1
        /// translation, node i+1 rotation. The terms are the usual beam element terms in E·I/L³,
        /// E·I/L² and E·I/L.
        /// </summary>
        private void CalcMatrizRig()
        {
            // Members 1 to NUMBERNODES - 2 are exactly the ones CreateNode built, between nodes 1
            // and NUMBERNODES - 1.
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMBERNODES - 2; I++)
            {
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[1, 1] = 12 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 3));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[1, 2] = 6 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 2));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[1, 3] = -12 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 3));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[1, 4] = 6 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 2));

                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[2, 1] = 6 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 2));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[2, 2] = 4 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / (FILES[SELECTEDFILE].MEMBERS[I].L / 100f));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[2, 3] = -6 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 2));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[2, 4] = 2 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / (FILES[SELECTEDFILE].MEMBERS[I].L / 100f));

                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[3, 1] = -12 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 3));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[3, 2] = -6 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 2));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[3, 3] = 12 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 3));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[3, 4] = -6 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 2));

                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[4, 1] = 6 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 2));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[4, 2] = 2 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / (FILES[SELECTEDFILE].MEMBERS[I].L / 100f));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[4, 3] = -6 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / Math.Pow(FILES[SELECTEDFILE].MEMBERS[I].L / 100f, 2));
                FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[4, 4] = 4 * (FILES[SELECTEDFILE].MEMBERS[I].E * FILES[SELECTEDFILE].MEMBERS[I].I / (FILES[SELECTEDFILE].MEMBERS[I].L / 100f));
            }
            // Assembly reads the MatrizRig values just written, so this call must come after the
            // loop.
            CalcGlobalRig();
        }

        /// <summary>
        /// Assembles two identical global matrices. GLOBALMATRIX keeps the unmodified assembly,
        /// while ZEROGLOBALMATRIX then has support rows and columns replaced before inversion.
        /// </summary>
        private void CalcGlobalRig()
        {
            // There are NUMBERNODES - 1 nodes with two DOFs each, giving (NUMBERNODES - 2)·2 + 2
            // DOFs, plus 1 because row and column 0 are unused. For example, NUMBERNODES 5 gives 4
            // nodes, 8 DOFs and 9x9 arrays. Re-allocating also zeroes the entries, which the +=
            // assembly relies on.
            GLOBALMATRIX = new double[(FILES[SELECTEDFILE].NUMBERNODES - 2) * 2 + 2 + 1, (FILES[SELECTEDFILE].NUMBERNODES - 2) * 2 + 2 + 1];
            ZEROGLOBALMATRIX = new double[(FILES[SELECTEDFILE].NUMBERNODES - 2) * 2 + 2 + 1, (FILES[SELECTEDFILE].NUMBERNODES - 2) * 2 + 2 + 1];
            short ILX = 1;
            short ILY = 1;
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMBERNODES - 2; I++)
            {
                for (short X = 0; X <= 3; X++)
                {
                    for (short Y = 0; Y <= 3; Y++)
                    {
                        GLOBALMATRIX[ILX + X, ILY + Y] = GLOBALMATRIX[ILX + X, ILY + Y] + FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[X + 1, Y + 1];
                    }
                }
                ILX = (short)(ILX + 2);
                ILY = (short)(ILY + 2);
            }

            // Offsets must restart at 1 for the second assembly.
            ILX = 1;
            ILY = 1;
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMBERNODES - 2; I++)
            {
                for (short X = 0; X <= 3; X++)
                {
                    for (short Y = 0; Y <= 3; Y++)
                    {
                        ZEROGLOBALMATRIX[ILX + X, ILY + Y] = ZEROGLOBALMATRIX[ILX + X, ILY + Y] + FILES[SELECTEDFILE].MEMBERS[I].MatrizRig[X + 1, Y + 1];
                    }
                }
                ILX = (short)(ILX + 2);
                ILY = (short)(ILY + 2);
            }

            // Supports are applied only to the zero copy, and this must happen after both
            // assemblies and before InverseGlobal uses the result.
            ZeroGlobalMatrixRest();
            InverseGlobal();
        }

        /// <summary>
        /// Fixes every odd DOF (the translation of every node), whatever its Rest flag. Each such
        /// row and column is zeroed and its diagonal set to 1.
        /// </summary>
        private void ZeroGlobalMatrixFunc()
        {
            // NUMERADOR takes 1, 3, 5 and so on, which is the translation DOF 2I - 1 of each node
            // I.
            for (short NUMERADOR = 1; NUMERADOR <= (FILES[SELECTEDFILE].NUMBERNODES - 2) * 2 + 2; NUMERADOR += 2)
            {
                for (short I = 1; I <= (FILES[SELECTEDFILE].NUMBERNODES - 2) * 2 + 2; I++)
                {
                    ZEROGLOBALMATRIX[NUMERADOR, I] = 0;
                }

                for (short J = 1; J <= (FILES[SELECTEDFILE].NUMBERNODES - 2) * 2 + 2; J++)
                {
                    ZEROGLOBALMATRIX[J, NUMERADOR] = 0;
                }

                // A diagonal of 1 keeps the matrix invertible once the row and column are zeroed.
                ZEROGLOBALMATRIX[NUMERADOR, NUMERADOR] = 1;
            }
        }

        /// <summary>
        /// Fixes only the translation DOF 2I - 1 of nodes whose Rest flag is true. Their rotation
        /// DOF 2I stays free. For example, a support at node 3 clears row and column 5.
        /// </summary>
        private void ZeroGlobalMatrixRest()
        {
            for (short I = 1; I <= FILES[SELECTEDFILE].NUMBERNODES - 1; I++)
            {
                if (FILES[SELECTEDFILE].NODES[I].Rest == true)
                {
                    // J runs up to the last index of the array, and index 0 is included though it
                    // is never assembled.
                    for (short J = 0; J <= (FILES[SELECTEDFILE].NUMBERNODES - 2) * 2 + 2; J++)
                    {
                        ZEROGLOBALMATRIX[2 * I - 1, J] = 0;
                    }

                    for (short J = 0; J <= (FILES[SELECTEDFILE].NUMBERNODES - 2) * 2 + 2; J++)
                    {
                        ZEROGLOBALMATRIX[J, 2 * I - 1] = 0;
                    }
                    // Setting the diagonal to 1 after zeroing the row and column decouples that
                    // DOF, so the solved translation at a support comes out zero.
                    ZEROGLOBALMATRIX[2 * I - 1, 2 * I - 1] = 1;
                }
            }
        }
    }
}
