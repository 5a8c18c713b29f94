/*
 * Couples a TrackBar with a spin box so both show one decimal value. The spin box holds the real
 * value and range, while the trackbar holds them multiplied by TrackBarScale as integers. Moving
 * the slider writes the spin box, whose ValueChanged writes back to the slider and raises this
 * control's ValueChanged, so listeners hear changes from either side.
 */
using System;
using System.Windows.Forms;

namespace ShowImagYUV
{
	public partial class SettingTrackBar : UserControl
	{
		/// <summary>
		/// Setting the scale reapplies range and value so the trackbar is rescaled; with scale 100,
		/// a Maximum of 1.5 gives a trackbar maximum of 150.
		/// </summary>
		public int TrackBarScale
		{
			get { return m_TrackBarScale; }
			set
			{
				m_TrackBarScale = value;
				Maximum = m_NumericUpDown.Maximum;
				Minimum = m_NumericUpDown.Minimum;
				Value = m_NumericUpDown.Value;
			}
		}
		private int m_TrackBarScale = 1;		// TrackBarが小数になるので

		public int DecimalPlaces
		{
			get { return m_NumericUpDown.DecimalPlaces; }
			set { m_NumericUpDown.DecimalPlaces = value; }
		}
		public decimal Increment
		{
			get { return m_NumericUpDown.Increment; }
			set { m_NumericUpDown.Increment = value; }
		}
		public decimal Maximum
		{
			get { return m_NumericUpDown.Maximum; }
			set
			{
				m_NumericUpDown.Maximum = value;
				m_TrackBar.Maximum = ((int)(value * m_TrackBarScale));
			}
		}
		public decimal Minimum
		{
			get { return m_NumericUpDown.Minimum; }
			set
			{
				m_NumericUpDown.Minimum = value;
				m_TrackBar.Minimum = ((int)(value * m_TrackBarScale));
			}
		}
		public decimal Value
		{
			get { return m_NumericUpDown.Value; }
			set
			{
				m_NumericUpDown.Value = value;
				m_TrackBar.Value = (int)(value * m_TrackBarScale);
			}
		}
		public Orientation Orientation
		{
			get { return m_TrackBar.Orientation; }
			set
			{
				m_TrackBar.Orientation = value;
				if (value == Orientation.Horizontal)
				{
					m_UpDownPanel.Dock = DockStyle.Right;
				}
				else
				{
					m_UpDownPanel.Dock = DockStyle.Bottom;
				}
			}
		}

		public event ValueChangedEventHandler ValueChanged;
		public delegate void ValueChangedEventHandler(object sender, EventArgs e);

		public SettingTrackBar()
		{
			InitializeComponent();
		}
		private void TrackBar_Scroll(object sender, EventArgs e)
		{
			// Dividing by the scale turns the integer position back into a decimal, for example
			// 150/100 = 1.5.
			m_NumericUpDown.Value = ((decimal)m_TrackBar.Value) / m_TrackBarScale;
		}
		private void NumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			m_TrackBar.Value = (int)(m_NumericUpDown.Value * m_TrackBarScale);
			if (ValueChanged != null) ValueChanged.Invoke(this, e);
		}
	}
}
