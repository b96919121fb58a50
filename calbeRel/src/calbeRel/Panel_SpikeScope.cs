/*
 * Shows sorted spikes as short sweeps stacked one above another. The panel thread waits until a
 * sorting object is present, then reads the decode FIFO 200 samples behind the writer. Whenever
 * the sorter labels a sample with group i, the next 200 samples are drawn on group i's own
 * baseline. Every 5000 reads the bitmap is copied to the picture box and cleared. SortedScope is a
 * separate trigger-and-sweep helper that draws Duration samples after a channel-bit match, keeping
 * its own sample counter and last point.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SD=System.Drawing;
using Analysis;
using eBridge;

namespace calbeRel {
	public class Panel_SpikeScope:SBPanel {
		/// <summary>
		/// Any nonzero value stops the periodic copy and clear in the panel thread.
		/// </summary>
		public int		GraphsOff=0;
		public class	SortedScope {
			public int Width,Height;
			int	Crop0=0,Crop1=0,Signal=0,LastSignal=0,XA=0,XB=0,Triger=0;
			int RefreshTime=0;
			public int	SpikeFrequency=0;
			/// <summary>
			/// Sweep length in samples, shared by every SortedScope instance because it is static.
			/// </summary>
			public static int Duration=200;
			int TimeCnt=0;
			double[] Rpeak=new double[2];
			double	PeakValue=-Math.Pow(2,31);
			double[]	CrossOverTime=new double[2];
			int		Cnt=0;
			public int	RefreshNeed=0;
			double RawSignalIn=0;
			public SortedScope() {
			}
			/// <summary>
			/// Vertical grid lines fall every 25 px, and horizontal ones are mirrored around the
			/// middle. With Height 100 they land at 50, 75 and 25, while 100 and 0 are skipped by
			/// the bounds checks.
			/// </summary>
			public void Clear(Graphics Graph) {
				int i;
				int div=25;
				Graph.Clear(Color.Black);
				int GridNumber1=1+Width/div;
				int GridNumber2=1+Height/div;
				for(i=0;i<Width;i++) {
					if(i%div==0) {
						Graph.DrawLine(new Pen(Color.FromArgb(60,60,60)),i,0,i,Height);
					}
				}
				for(i=0;i<=Height/(2*div);i++) {
					if(Height/2+i*div<Height)Graph.DrawLine(new Pen(Color.FromArgb(60,60,60)),0,Height/2+i*div,Width,Height/2+i*div);
					if(Height/2-i*div>0) Graph.DrawLine(new Pen(Color.FromArgb(60,60,60)),0,Height/2-i*div,Width,Height/2-i*div);
				}
			}
			/// <summary>
			/// A trigger needs every bit of SignalChannel to be set in SignalChannel1, and it does
			/// not reset Cnt, so a trigger mid-sweep carries on from the current position. Segments
			/// are drawn only while XB is below Width-1. After Duration samples the sweep ends, and
			/// the return value is 1 while a sweep runs.
			/// </summary>
			public int DrawSignal(int SignalChannel1,int SignalChannel,int RawSignalIn,Graphics Graph,ref int RefreshTriger,Color C,DisplayProperties DisplayProperties1) {
				if((SignalChannel1&SignalChannel)==SignalChannel) {
					RefreshTriger=1;
					Triger=1;
					SpikeFrequency++;
					// Screen y grows downward, so larger inputs are drawn higher, measured from
					// VerticalOffset.
					Signal=DisplayProperties1.VerticalOffset-(int)(RawSignalIn/(DisplayProperties1.VerticalScale*eBridge.eBridgeDAQ.eBridgeProperties.verticalScale));
					LastSignal=Signal;
				}
				if(Triger==1) {
					XA=(int)(Cnt/(DisplayProperties1.HorizentalScale*eBridge.eBridgeDAQ.eBridgeProperties.horizentalScale));
					XB=(int)((Cnt+1)/(DisplayProperties1.HorizentalScale*eBridge.eBridgeDAQ.eBridgeProperties.horizentalScale));
					if(XB<Width-1) {
						Signal=DisplayProperties1.VerticalOffset-(int)(RawSignalIn/(DisplayProperties1.VerticalScale*eBridge.eBridgeDAQ.eBridgeProperties.verticalScale));
						if(Graph!=null)Graph.DrawLine(new Pen(C),XA,LastSignal,XB,Signal);
						LastSignal=Signal;
						Crop1=Crop0;
					}
					Cnt++;
					RefreshNeed=1;
				}
				if(Cnt>=Duration) {
					Cnt=0;
					Triger=0;
				}
				return Triger;
			}
		}

		struct SpikeSortingSetting {
			public int Trigered;
			public int Number;
			public int Refresh;
			public int Triger;
			public int ColorCounter;
			public int SpikeCount;
			public int SpikeFrequency;
			public int SpikeError;
			public int X;
			public int Data,LastData;
			public int ScopeNumber;
		}

		SortedScope[] SortedScope1=new SortedScope[8];
		Bitmap[] ScopeBitmap=new Bitmap[8];
		Graphics[] ScopeGraph=new Graphics[8];
		int SortingNumber=0;

		int Max=0;

		public Panel_SpikeScope(Form form,Form form2,JObject JData) {
			form1=form;
			PanelData=JData;
			ObjectType=PanelData.GetValue("Type").ToString();
			Init(PanelData);

			for(int i=0;i<8;i++) {
				SortedScope1[i]=new SortedScope();
			}

			AddVariable();
			HPFCutoff=300;
			LPFCutoff=3000;
			Clear();
			PicBox.Image=BMP;
			Refresh();
		}
		/// <summary>
		/// Polls every 10 ms; if the DAQ closes before a sorting object appears, the thread ends
		/// without drawing.
		/// </summary>
		public override void ThreadFunction() {
			int a=0;

			// The eSorter panel hands over its sorting when its thread starts.
			while(sorting==null&&eBridgeDAQ.DaqIsClosed==0) {
				System.Threading.Thread.Sleep(10);
			}
			if(sorting!=null) {
				int i;
				int j=0;
				NumberOfAutoClusters=sorting.NumberOfAutoClusters;
				// Ten entries are made but only the first eight are set; Number is the bit mask
				// 2^i, so scope 4 (i = 3) gets 8.
				var SpikeSortingSetting=new SpikeSortingSetting[10];
				int vdPos=SettingTable1.MemoryPosition("V/D");
				int tdPos=SettingTable1.MemoryPosition("T/D");

				Max=60;

				sorting.PCASpikeNumber=0;
				for(i=0;i<8;i++) {
					SpikeSortingSetting[i].Data=0;
					SpikeSortingSetting[i].LastData=0;
					SpikeSortingSetting[i].ColorCounter=0;
					SpikeSortingSetting[i].Refresh=0;
					SpikeSortingSetting[i].SpikeError=0;
					SpikeSortingSetting[i].SpikeCount=0;
					SpikeSortingSetting[i].SpikeFrequency=0;
					SpikeSortingSetting[i].Triger=0;
					SpikeSortingSetting[i].Trigered=0;
					SpikeSortingSetting[i].ScopeNumber=i+1;
					//2^(SpikeSortingSetting[i].ScopeNumber-1) means input channel number of single unit
					SpikeSortingSetting[i].Number=(int)Math.Pow(2.0,i);
				}

				j=0;
				SpikeSortingSetting[0].ScopeNumber=1;

				int[] k=new int[130];

				Clear();
				// Indexed by group number, so groups 1 to NumberOfAutoClusters+1 must stay below
				// 10. RmvClear counts the samples drawn since the group's last spike, and Active
				// marks a sweep in progress.
				int[] RmvClear=new int[10];
				int[] Active=new int[10];
				int[] AlignNum=new int[10];
				while(eBridgeDAQ.DaqIsClosed==0) {
					// The eSorter marks a spike's start once it has cut the spike, so this panel
					// reads 200 samples behind the writer.
					a=eBridgeDAQ.DecodeFIFO.DecoderReadNext(PanelNumber,200,1);
					if(PicBox.Visible) {
						int ChannelNo=(int)DataMixer1[0].Mix(a);
						// The sorter gives group 1 before its first clustering and groups 2 to
						// NumberOfAutoClusters+1 after it.
						for(i=1;i<=NumberOfAutoClusters+1;i++) {
							// A new spike in group i restarts its sweep at x = 0.
							if(sorting.SpikeChannel[a]==i) {
								Active[i]=1;
								RmvClear[i]=0;
							}
							if(Active[i]==1) {
								// With a combined horizontal scale of 2, sample 10 of a sweep maps
								// to x0 = 5 and x1 = 5.
								int x0=(int)(RmvClear[i]/(DisplayProperties1.HorizentalScale*eBridgeDAQ.eBridgeProperties.horizentalScale));
								int x1=(int)((RmvClear[i]+1)/(DisplayProperties1.HorizentalScale*eBridgeDAQ.eBridgeProperties.horizentalScale));
								// Each group is drawn at its own baseline, spread over the panel's height.
								DataMixer1[0].Draw(Graph,x0,x1,i*Height/(NumberOfAutoClusters+2),ref AlignNum[i],false);
								RmvClear[i]++;
								// The sweep ends after 201 samples, indices 0 to 200.
								if(RmvClear[i]>200)Active[i]=0;
							}
						}
					}
					if(GraphsOff==0) {
						j++;
						if(GraphsOff==0&&j>=5000) {
							if(IsRefreshNeeded)Clear(true);
							// A change in cluster count clears the bitmap so that the sweeps are
							// redrawn at the new baselines.
							if(sorting.NumberOfAutoClusters!=NumberOfAutoClusters) {
								NumberOfAutoClusters=sorting.NumberOfAutoClusters;
								Clear(true);
							}
							// The picture box gets a copy, so the clear below leaves the sweeps it
							// shows until it is painted.
							ShowImage(PicBox,new Bitmap(BMP));
							Clear(true);
							j=0;
						}
					}
				}
			}
		}
		public override void Clear() {
			if(!BioFeedback.RunningPlay) {
				Clear(true);
			}
		}
		/// <summary>
		/// The argument is ignored; the bitmap is always blackened.
		/// </summary>
		public override void Clear(bool IsThreadSender) {
			Graph.Clear(Color.Black);
		}
		public override void AddVariable() {
			SettingTable1.AddVariable("T/D","S",DisplayProperties1.HorizentalScale.ToString(),"100u,200u,500u,1m,2m,Custom",true,false);
			SettingTable1.AddVariable("V/D","V",DisplayProperties1.VerticalScale.ToString(),"1µ,2µ,5µ,10µ,20µ,50µ,100µ,200µ,500µ,1m,2m,5m,10m,20m,50m,100m,200m,500m,1,Custom",true,false);
			if(Basic.EditEnable)SettingTable1.AddVariable("DataStream","",DataStream,ChannelsString,false,true);
			else SettingTable1.AddVariable("DataStream","",DataStream,"",false,true);
			AddVariable0();
		}
		private void Object_MouseDown1(object sender,MouseEventArgs e) {
			if(e.Button==MouseButtons.Left) {
				if(BioFeedback.EditMode) {
					X1=e.X;Y1=e.Y;
					BioFeedback.AllowChange=true;
					BioFeedback.SelectedObjectNumber=PanelNumber-1;
				}
			}

			if(e.Button==MouseButtons.Right) {
				SettingTable1.ShowVariableWindow(MenuXposition,MenuYposition,this);
			}
		}
	}
}
