/*
 * Runs a hold-to-start puzzle timer driven by key presses and three DispatcherTimers. A key press
 * while idle arms it and timer1 counts how long the key is held; a release after 0.2 seconds
 * starts timing and an earlier release cancels. While timing, timer2 advances the shown seconds
 * every 10 ms and timer3 counts whole seconds that correct that estimate. The next key press stops
 * both timers, resets the counters and shows a new scramble.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Scrambled;

namespace 魔方打乱WPF
{
    /// <summary>
    /// Window.xaml 的交互逻辑
    /// </summary>
    public partial class Window
    {
        // 魔方打乱
        Scrambles scrambles = new Scrambles();

        // 定义时间器
        private DispatcherTimer timer1 = new DispatcherTimer();
        private DispatcherTimer timer2 = new DispatcherTimer();
        private DispatcherTimer timer3 = new DispatcherTimer();

        // 判断按键是否可以开始 启动计时 两个判断用来按键切换等待时跳出
        private bool ifprepared = false;
        /// <summary>
        /// Together with ifprepared this gives three states: idle (both false), armed (only
        /// ifprepared) and timing (only ifstart).
        /// </summary>
        private bool ifstart = false;

        // 按压钮时间 用于定时
        private double timertemp = 0;

        // 记录时间 
        private double timertemp2 = 0;
        /// <summary>
        /// Whole seconds counted by timer3, which Timer2_Tick compares against the shown time.
        /// </summary>
        private int timertemp3 = 0;

        public Window()
        {
            InitializeComponent();

            // 初始化定时器
            this.timer1.Interval = TimeSpan.FromMilliseconds(10);
            this.timer2.Interval = TimeSpan.FromMilliseconds(10);
            this.timer3.Interval = TimeSpan.FromMilliseconds(1000);

            // 写时间的Label同等间隔触发的Timer，需要获得焦点时间才能触发
            label2.Focus();

            timer1.Tick += Timer1_Tick;
            timer2.Tick += Timer2_Tick;
            timer3.Tick += Timer3_Tick;
        }

        // Timer3触发，只为记录秒
        private void Timer3_Tick(object sender, EventArgs e)
        {
            ++timertemp3;
        }

        // Timer2触发，记录时间
        private void Timer2_Tick(object sender, EventArgs e)
        {
            // 时间计算
            if (timertemp2 - timertemp3 >= 0.01)
            {
                // When the shown time is ahead of the whole-second count it grows by less. E.g.
                // the first tick adds 0.01584 because both values are 0, and the later ticks in
                // the first second see timertemp2 above timertemp3 = 0 and add 0.01484.
                timertemp2 = timertemp2 + 0.01484;
            }
            else if (timertemp3 - timertemp2 >= 0.01)
            {
                // The shown time is behind, e.g. timer3 has reached 1 while timertemp2 is still
                // 0.99, so this tick adds more to catch up.
                timertemp2 = timertemp2 + 0.02584;
            }
            else
            {
                timertemp2 = timertemp2 + 0.01584;
            }

            // 时间显示输出
            if (timertemp2 < 1)
            {
                // "#.##" drops the leading zero and any trailing zeros, so 0.5 formats as ".5" and
                // is shown as "0.5", while 1.2 shows "1.2".
                label2.Content = "0" + timertemp2.ToString("#.##");
            }
            else
            {
                label2.Content = timertemp2.ToString("#.##");
            }
        }

        // Timer1触发，检测是否可以开始
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Each 10 ms tick adds 0.01, so timertemp tracks the seconds held and reaches 0.2
            // after about 20 ticks.
            timertemp += 0.01;
            // 时间差小于0.2秒的时候显示红灯
            if (timertemp < 0.2)
            {
                label2.Foreground = Brushes.Red;
            }
            else
            {
                label2.Content = "0.00";
                // 局部居中 里准确居中好像要小些
                label1.Width = (groupBox1.Width - label1.Width) / 2;
                label2.Foreground = Brushes.Green;
            }
        }

        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            label1.Content = scrambles.Scramble();
        }

        private void MetroWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // A key press when not timing arms the timer, and a key press during timing stops it.
            if (ifstart == false)
            {
                Prepare();
            }
            else
            {
                Stop();
            }
        }

        private void MetroWindow_KeyUp(object sender, KeyEventArgs e)
        {
            // A release counts only while armed, and the hold time decides between starting and
            // cancelling. Because ifprepared is cleared first, a second KeyUp for the same release
            // matches neither branch.
            if (ifprepared == true && ifstart == false && timertemp >= 0.2)
            {
                ifprepared = false;
                Start();
            }
            else if (ifprepared == true && ifstart == false && timertemp < 0.2)
            {
                ifprepared = false;
                // Cancelling restores the black colour and zeroes the hold time, so the next press
                // counts from 0.
                label2.Foreground = Brushes.Black;
                timer1.Stop();
                timertemp = 0;
            }

        }

        private void Grid_KeyUp(object sender, KeyEventArgs e)
        {
            if (ifprepared == true && ifstart == false && timertemp >= 0.2)
            {
                ifprepared = false;
                Start();
            }
            else if (ifprepared == true && ifstart == false && timertemp < 0.2)
            {
                ifprepared = false;
                label2.Foreground = Brushes.Black;
                timer1.Stop();
                timertemp = 0;
            }
        }

        private void Prepare()
        {
            ifprepared = true;
            timer1.Start();
        }

        private void Start()
        {
            ifstart = true;
            timer1.Stop();
            // The hold time is reset here so the next arming counts from 0.
            timertemp = 0;
            label2.Foreground = Brushes.Black;
            Count();
        }

        private void Stop()
        {
            timer3.Stop();
            // Both counters return to 0 so the next solve starts fresh, while label2 keeps the
            // final time until a later hold shows 0.00.
            timertemp3 = 0;
            timer2.Stop();
            ifprepared = false;
            ifstart = false;
            timertemp2 = 0;
            label1.Content = scrambles.Scramble();
        }

        // 计时是否开始 
        private void Count()
        {
            timer2.Start();
            timer3.Start();
        }

        // 计时判断Timer2 接近于秒表的显示
        private void timer2_Tick(object source, System.Timers.ElapsedEventArgs e)
        {
            // 时间计算
            if (timertemp2 - timertemp3 >= 0.01)
            {
                timertemp2 = timertemp2 + 0.01484;
            }
            else if (timertemp3 - timertemp2 >= 0.01)
            {
                timertemp2 = timertemp2 + 0.02584;
            }
            else
            {
                timertemp2 = timertemp2 + 0.01584;
            }

            // 时间显示输出
            if (timertemp2 < 1)
            {
                label2.Content = "0" + timertemp2.ToString("#.##");
            }
            else
            {
                label2.Content = timertemp2.ToString("#.##");
            }
        }

        private static void Timer3Tick(object source, System.Timers.ElapsedEventArgs e)
        {
        }

        // 暂时功能，点击打乱公式部分重新打乱
        private void Label1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the scramble replaces it with a newly generated one.
            label1.Content = scrambles.Scramble();
        }
    }
}
