using System;

namespace ESTWSpurplanEditor
{
    public partial class Monitorbild : System.Windows.Forms.UserControl
    {
        private void GuidTextChanged()
    {
            if (string.IsNullOrEmpty(textBoxStellwerkGUID1.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID2.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID3.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID4.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID5.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID6.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID7.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID8.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID9.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID10.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID11.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID12.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID13.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID14.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID15.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID16.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID17.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID18.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID19.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID20.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID21.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID22.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID23.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID24.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID25.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID26.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID27.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID28.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID29.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID30.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID31.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID32.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID33.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID34.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID35.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID36.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID37.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID38.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID39.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID40.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID41.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID42.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID43.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID44.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID45.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID46.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID47.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID48.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID49.Text)
              && string.IsNullOrEmpty(textBoxStellwerkGUID50.Text))
            {
                errorProvider.SetError(textBoxStellwerkGUID1, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID2, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID3, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID4, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID5, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID6, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID7, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID8, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID9, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID10, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID11, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID12, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID13, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID14, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID15, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID16, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID17, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID18, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID19, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID20, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID21, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID22, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID23, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID24, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID25, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID26, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID27, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID28, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID29, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID30, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID31, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID32, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID33, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID34, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID35, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID36, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID37, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID38, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID39, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID40, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID41, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID42, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID43, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID44, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID45, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID46, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID47, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID48, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID49, "Mindestens eine Stellwerks-ID muss definiert sein");
                errorProvider.SetError(textBoxStellwerkGUID50, "Mindestens eine Stellwerks-ID muss definiert sein");
            }
            else
            {
                errorProvider.SetError(textBoxStellwerkGUID1, "");
                errorProvider.SetError(textBoxStellwerkGUID2, "");
                errorProvider.SetError(textBoxStellwerkGUID3, "");
                errorProvider.SetError(textBoxStellwerkGUID4, "");
                errorProvider.SetError(textBoxStellwerkGUID5, "");
                errorProvider.SetError(textBoxStellwerkGUID6, "");
                errorProvider.SetError(textBoxStellwerkGUID7, "");
                errorProvider.SetError(textBoxStellwerkGUID8, "");
                errorProvider.SetError(textBoxStellwerkGUID9, "");
                errorProvider.SetError(textBoxStellwerkGUID10, "");
                errorProvider.SetError(textBoxStellwerkGUID11, "");
                errorProvider.SetError(textBoxStellwerkGUID12, "");
                errorProvider.SetError(textBoxStellwerkGUID13, "");
                errorProvider.SetError(textBoxStellwerkGUID14, "");
                errorProvider.SetError(textBoxStellwerkGUID15, "");
                errorProvider.SetError(textBoxStellwerkGUID16, "");
                errorProvider.SetError(textBoxStellwerkGUID17, "");
                errorProvider.SetError(textBoxStellwerkGUID18, "");
                errorProvider.SetError(textBoxStellwerkGUID19, "");
                errorProvider.SetError(textBoxStellwerkGUID20, "");
                errorProvider.SetError(textBoxStellwerkGUID21, "");
                errorProvider.SetError(textBoxStellwerkGUID22, "");
                errorProvider.SetError(textBoxStellwerkGUID23, "");
                errorProvider.SetError(textBoxStellwerkGUID24, "");
                errorProvider.SetError(textBoxStellwerkGUID25, "");
                errorProvider.SetError(textBoxStellwerkGUID26, "");
                errorProvider.SetError(textBoxStellwerkGUID27, "");
                errorProvider.SetError(textBoxStellwerkGUID28, "");
                errorProvider.SetError(textBoxStellwerkGUID29, "");
                errorProvider.SetError(textBoxStellwerkGUID30, "");
                errorProvider.SetError(textBoxStellwerkGUID31, "");
                errorProvider.SetError(textBoxStellwerkGUID32, "");
                errorProvider.SetError(textBoxStellwerkGUID33, "");
                errorProvider.SetError(textBoxStellwerkGUID34, "");
                errorProvider.SetError(textBoxStellwerkGUID35, "");
                errorProvider.SetError(textBoxStellwerkGUID36, "");
                errorProvider.SetError(textBoxStellwerkGUID37, "");
                errorProvider.SetError(textBoxStellwerkGUID38, "");
                errorProvider.SetError(textBoxStellwerkGUID39, "");
                errorProvider.SetError(textBoxStellwerkGUID40, "");
                errorProvider.SetError(textBoxStellwerkGUID41, "");
                errorProvider.SetError(textBoxStellwerkGUID42, "");
                errorProvider.SetError(textBoxStellwerkGUID43, "");
                errorProvider.SetError(textBoxStellwerkGUID44, "");
                errorProvider.SetError(textBoxStellwerkGUID45, "");
                errorProvider.SetError(textBoxStellwerkGUID46, "");
                errorProvider.SetError(textBoxStellwerkGUID47, "");
                errorProvider.SetError(textBoxStellwerkGUID48, "");
                errorProvider.SetError(textBoxStellwerkGUID49, "");
                errorProvider.SetError(textBoxStellwerkGUID50, "");
            }
        }
        private void textBoxStellwerkGUID2_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID3_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void buttonCopyOwnESTW4_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID4.Text = Form1.m_estwRoot.GUID;
        }


        private void buttonCopyOwnESTW5_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID5.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW6_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID6.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW50_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID50.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW7_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID7.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW8_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID8.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW9_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID9.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW10_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID10.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW11_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID11.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW12_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID12.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW13_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID13.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW14_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID14.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW15_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID15.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW16_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID16.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW17_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID17.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW18_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID18.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW19_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID19.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW20_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID20.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW21_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID21.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW22_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID22.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW23_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID23.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW24_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID24.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW25_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID25.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW26_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID26.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW27_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID27.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW28_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID28.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW29_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID29.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW30_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID30.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW31_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID31.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW32_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID32.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW33_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID33.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW34_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID34.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW35_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID35.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW36_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID36.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW37_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID37.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW38_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID38.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW39_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID39.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW40_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID40.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW41_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID41.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW42_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID42.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW43_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID43.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW44_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID44.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW45_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID45.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW46_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID46.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW47_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID47.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW48_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID48.Text = Form1.m_estwRoot.GUID;
        }

        private void buttonCopyOwnESTW49_Click(object sender, EventArgs e)
        {
            textBoxStellwerkGUID49.Text = Form1.m_estwRoot.GUID;
        }

        private void textBoxStellwerkGUID4_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID5_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID6_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID7_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID8_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID9_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            GuidTextChanged();
        }

        private void textBoxStellwerkGUID10_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID11_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID12_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID13_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID14_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID15_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID16_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID17_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID18_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID19_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID20_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID21_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID22_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID23_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID24_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID25_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID26_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID27_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID28_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID29_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID30_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID31_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID32_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID33_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID34_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID35_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID36_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID37_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID38_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID39_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID40_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID41_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID42_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID43_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID44_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID45_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID46_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID47_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID48_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID49_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }

        private void textBoxStellwerkGUID50_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            GuidTextChanged();
        }
    }
}
