using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using VigasFuncoes;
using static VigasFuncoes.Utils;

namespace ProjetoTcc
{
    #pragma warning disable IDE0060, RCS1163
    public partial class g
    {
        // Reset the entire file (one and only option)

        #region Reset

        // Remove all sections, all loads and restore to default state things equal to the start of the file, like dimensions angles
        private void MainMenuOperation_Reset_Click(object sender, RoutedEventArgs e)
        {
            // Con Start
            FILES[SELECTEDFILE].VIGACONCRETESTRENGTH = 20;
            // The file fields are reset first, because the index globals below are copied from
            // them.
            FILES[SELECTEDFILE].VIGACONCRETESDIAMETER = 0;
            FILES[SELECTEDFILE].VIGACONCRETESTYPE = 0;
            FILES[SELECTEDFILE].VIGAACOTYPE = 0;
            FILES[SELECTEDFILE].VIGABRITASIZETYPE = 0;
            FILES[SELECTEDFILE].VIGAAGRESSIONCLASS = 0;
            FILES[SELECTEDFILE].VIGACALCULATOR.INTERESSE.DESLOCAMENTO = new VigaAlpha.GMATH.SrmaVetor();

            // Globals starting
            DIAMETROSELECTEDVIGA = FILES[SELECTEDFILE].VIGACONCRETESDIAMETER;
            CONCRETESELECTEDVIGA = FILES[SELECTEDFILE].VIGACONCRETESTYPE;
            STEELTYPESELECTEDVIGA = FILES[SELECTEDFILE].VIGAACOTYPE;
            BRITASELECTEDVIGA = FILES[SELECTEDFILE].VIGABRITASIZETYPE;
            AGRESSSELECTEDVIGA = FILES[SELECTEDFILE].VIGAAGRESSIONCLASS;

            FILES[SELECTEDFILE].VIGAMODELOS.Clear();
            // The lists are replaced by the shared default instances rather than copies. Both
            // VIGAMODELOS assignments refer to the same object.
            FILES[SELECTEDFILE].VIGAMODELOS = DefaultTypeViga;
            FILES[SELECTEDFILE].VIGACARGA.VIGAMODELOS.Clear();
            // Clear on the line above also empties the shared DefaultTypeViga if a previous reset
            // already assigned it here.
            FILES[SELECTEDFILE].VIGACARGA.VIGAMODELOS = DefaultTypeViga;
            FILES[SELECTEDFILE].VIGACARGA.CARREGAMENTOVIGA.Clear();
            FILES[SELECTEDFILE].VIGACARGA.CARREGAMENTOVIGA = DefaultLoad;

            UpdateSelectedData();
            FillIn();
            Draw(false);
        }

        #endregion

        // Change typeselection (MA or V) in forces graph view
        #pragma warning restore RCS1163, MA0046
        private void MainMenu_OperationIlk_Click(object sender, RoutedEventArgs e)
        {
            // toggle the executed value in the menu
            FILES[SELECTEDFILE].ILKSELECTED = !FILES[SELECTEDFILE].ILKSELECTED;

            // The flag alternates between MA and V, and the two menu checks are kept exclusive.
            switch (FILES[SELECTEDFILE].ILKSELECTED)
            {
                case true:
                    MainMenu_Operation_Ilk_MA.IsChecked = true;

                    MainMenu_Operation_Ilk_V.IsChecked = false;
                    FILES[SELECTEDFILE].SELECTEDILKTYPE = (short)ILKTYPE.MA;
                    break;

                case false:
                    MainMenu_Operation_Ilk_MA.IsChecked = false;

                    MainMenu_Operation_Ilk_V.IsChecked = true;
                    FILES[SELECTEDFILE].SELECTEDILKTYPE = (short)ILKTYPE.V;
                    break;
            }

            Draw(false);
            UpdateSelectedData();
        }
    }
}
