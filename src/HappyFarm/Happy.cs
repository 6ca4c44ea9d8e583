/*
 * Runs a console farm game. The player registers, with age and sex asked again until they pass,
 * then buys seeds of one of ten crops; each crop is a subclass whose constructor sets its prices,
 * yield, growing time and experience. Each round either sells the harvest for gold and experience
 * or adds it to a warehouse total shared by all crops. Purchases, sales and level changes all act
 * on the static Program.user, so it must exist before any crop method runs. Rounds go on through
 * calls rather than a loop (chiocefruit, then Buyzhongzi, then SaleFruit, then chiocefruit again),
 * so each round adds stack depth until an answer other than Y ends it.
 */
using System;

namespace HappyFarm
{
    class Program
    {
        // The registered player, whose gold, experience and level carry through every round.
        public static User user;
        static void Main(string[] args)
        {
            user =new User();//使用User类的构造函数，给予玩家初始金币以及等级
            Console.WriteLine("Jalreza出品\n" + "您是新用户请注册");
            Console.WriteLine("请输入您的用户名：");
            user.Name = Console.ReadLine();
            Console.WriteLine("请输入您的年龄(输入0到150之间的整数)：");
            // ReadInt asks again until the text is an integer within int range.
            user.Age = ReadInt();
            // ReturnAge keeps asking until the age is 19 to 149 and writes each new entry into
            // Age, so the value printed below is the accepted one.
            user.ReturnAge(user.Age);//调用User类中定义的年龄判别函数
            Console.WriteLine("请输入您的性别(输入男或女)：");
            user.Sex = Console.ReadLine();
            // Only the exact strings 男 or 女 pass, and each retry is written into Sex.
            user.ReturnSex(user.Sex);//调用User类中定义的性别判断函数
            Console.WriteLine("请输入您的学校：");
            user.School = Console.ReadLine();//用户信息注册
            Console.WriteLine("\n您的注册资料:\n姓名:" + user.Name + "\n年龄:" + user.Age + "\n性别:" + user.Sex + "\n学校:" + user.School);
            Console.WriteLine("恭喜注册成功，现在您可以开始游戏了，祝您玩得开心！");
            int num;
            Console.WriteLine("下列水果请选择您所要购买的品种，输入序列号:");
            Console.WriteLine("1,萝卜 2,胡萝卜 3,玉米\u30004,草莓\u30005,西瓜  6,苹果\u30007,梨子 8,香蕉  9,辣椒\u300010,火龙果");
            num = ReadInt();//输入您所需要购买的水果功能代码，进入购买
            // The whole game runs inside this call and returns only after the last round ends;
            // ReadKey then waits for a key before the program exits.
            chiocefruit(num);//调用储存购买水果功能的函数
            Console.ReadKey();
        }
        /// <summary>
        /// Reads a line as an integer, asking again while it is not one; at the end of the input it
        /// gives 0.
        /// </summary>
        public static int ReadInt()
        {
            string line;
            int number;
            // TryParse runs before the null test, so line is assigned first; at the end of the
            // input TryParse fails with number set to 0, and the null line stops the loop.
            while (!int.TryParse(line = Console.ReadLine(), out number) && line != null)
            {
                Console.WriteLine("您输入的不是整数，请重新输入：");
            }
            return number;
        }
        /// <summary>
        /// Maps menu numbers 1 to 10 to a new crop object and buys seeds with it. Every call
        /// creates a fresh object, so per-object counts such as Xgeshu start at zero each round.
        /// </summary>
        public static void chiocefruit(int g)
        {
            if (g == 1)
            {
                Console.WriteLine("您选择的是萝卜,请输入您所需要购买的种子数目:");
                int num1 = ReadInt();//输入需要购买的种子数量
                Luobo l = new Luobo();
                l.Buyzhongzi(num1);//继承调用说明的种子购买方法
            }
            else if (g == 2)
            {
                Console.WriteLine("您选择的是胡萝卜,请输入您所需要购买的种子数目:");
                int num2 = ReadInt();//输入需要购买的种子数量
                HuLuobo h = new HuLuobo();
                h.Buyzhongzi(num2);//继承调用说明的种子购买方法
            }
            else if (g == 3)
            {
                Console.WriteLine("您选择的是玉米,请输入您所需要购买的种子数目:");
                int num3 = ReadInt();//输入需要购买的种子数量
                YuMi y = new YuMi();
                y.Buyzhongzi(num3);//继承调用说明的种子购买方法
            }
            else if (g == 4)
            {
                Console.WriteLine("您选择的是草莓,请输入您所需要购买的种子数目:");
                int num4 = ReadInt();//输入需要购买的种子数量
                CaoMei c = new CaoMei();
                c.Buyzhongzi(num4);//继承调用说明的种子购买方法
            }
            else if (g == 5)
            {
                Console.WriteLine("您选择的是西瓜,请输入您所需要购买的种子数目:");
                int num5 = ReadInt();//输入需要购买的种子数量
                XiGua x = new XiGua();
                x.Buyzhongzi(num5);//继承调用说明的种子购买方法
            }
            else if (g == 6)
            {
                Console.WriteLine("您选择的是苹果,请输入您所需要购买的种子数目:");
                int num6 = ReadInt();//输入需要购买的种子数量
                PingGuo p = new PingGuo();
                p.Buyzhongzi(num6);//继承调用说明的种子购买方法
            }
            else if (g == 7)
            {
                Console.WriteLine("您选择的是梨子,请输入您所需要购买的种子数目:");
                int num7 = ReadInt();//输入需要购买的种子数量
                LiZi l = new LiZi();
                l.Buyzhongzi(num7);//继承调用说明的种子购买方法
            }
            else if (g == 8)
            {
                Console.WriteLine("您选择的是香蕉,请输入您所需要购买的种子数目:");
                int num8 = ReadInt();//输入需要购买的种子数量
                XiangJiao x = new XiangJiao();
                x.Buyzhongzi(num8);//继承调用说明的种子购买方法
            }
            else if (g == 9)
            {
                Console.WriteLine("您选择的是辣椒,请输入您所需要购买的种子数目:");
                int num9 = ReadInt();//输入需要购买的种子数量
                LaJiao l = new LaJiao();
                l.Buyzhongzi(num9);//继承调用说明的种子购买方法
            }
            else if (g == 10)
            {
                Console.WriteLine("您选择的是火龙果,请输入您所需要购买的种子数目:");
                int num10 = ReadInt();//输入需要购买的种子数量
                HuoLongGuo h = new HuoLongGuo();
                h.Buyzhongzi(num10);//继承调用说明的种子购买方法
            }
            else//提醒你购买的种子应该在给定范围内
            {
                // Any other number, including 0 or a negative, shows the menu again and recurses
                // until a listed number is entered.
                Console.WriteLine("对不起还没有您所需要的农作物种子请重新选择:");
                Console.WriteLine("1,萝卜 2,胡萝卜 3,玉米\u30004,草莓\u30005,西瓜  6,苹果\u30007,梨子 8,香蕉  9,辣椒\u300010,火龙果");
                int num = ReadInt();//重新返回购买种子选择功能
                chiocefruit(num);
            }
        }
    }
    /// <summary>
    /// Holds the registration details plus gold, experience and level; experience is never set at
    /// creation, so it starts at 0.
    /// </summary>
    public class User
    {
        public string _name;//姓名
        public string _sex;//性别
        public int _age;//年龄
        public string _school;//学校
        public int _jingyan;//经验
        public int _jingbi;//金币
        public int _jishu;//等级
        public int JiShu
        {
            get { return _jishu; }
            set { _jishu = value; }
        }//等级方法
        public int JingBi
        {
            get { return _jingbi; }
            set { _jingbi = value; }
        }//金币方法
        public int JingYan
        {
            get { return _jingyan; }
            set { _jingyan = value; }
        }//经验方法
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }//姓名信息方法
        public string Sex
        {
            get { return _sex; }
            set { _sex = value; }
        }//性别信息方法
        public int Age
        {
            get { return _age; }
            set { _age = value; }
        }//年龄信息方法
        public string School
        {
            get { return _school; }
            set { _school = value; }
        }//学校信息方法
        public User()//构造函数给予金币和等级初始值
        {
            JingBi = 1000;
            JiShu = 1;
        }
        /// <summary>
        /// Takes the total experience, not a gain, because SaleFruit passes user.JingYan after
        /// adding to it. For example 450 matches the 400 branch and gives level 3; below 200 the
        /// level goes back to 1 and no message is printed.
        /// </summary>
        public void Shengji(int jingyan)//输入经验升级方法
        {
            JingYan = jingyan;
            // The level is worked out again from the total experience, starting from level 1. The
            // branches are tested from the highest threshold down and the first match wins: 1800
            // adds nine levels, each step of 200 below one fewer, and below 200 none.
            JiShu = 1;
            if (jingyan >= 1800)
            {
                JiShu += 9;
                Console.WriteLine("恭喜您升级，您现在的级数是:" + JiShu);
            }
            else if (jingyan >= 1600)
            {
                JiShu += 8;
                Console.WriteLine("恭喜您升级，您现在的级数是:" + JiShu);
            }
            else if (jingyan >= 1400)
            {
                JiShu += 7;
                Console.WriteLine("恭喜您升级，您现在的级数是:" + JiShu);
            }
            else if (jingyan >= 1200)
            {
                JiShu += 6;
                Console.WriteLine("恭喜您升级，您现在的级数是:" + JiShu);
            }
            else if (jingyan >= 1000)
            {
                JiShu += 5;
                Console.WriteLine("恭喜您升级，您现在的级数是:" + JiShu);
            }
            else if (jingyan >= 800)
            {
                JiShu += 4;
                Console.WriteLine("恭喜您升级，您现在的级数是:" + JiShu);
            }
            else if (jingyan >= 600)
            {
                JiShu += 3;
                Console.WriteLine("恭喜您升级，您现在的级数是:" + JiShu);
            }
            else if (jingyan >= 400)
            {
                JiShu += 2;
                Console.WriteLine("恭喜您升级，您现在的级数是:" + JiShu);
            }
            else if (jingyan >= 200)
            {
                JiShu += 1;
                Console.WriteLine("恭喜您升级，您现在的级数是" + JiShu);
            }
        }
        /// <summary>
        /// Accepts 19 to 149, because 18 and below fail the first test and 150 and above fail the
        /// second. Each retry writes the new value to Age before checking it again by recursion, so
        /// Age holds the last entry once the chain returns.
        /// </summary>
        public void ReturnAge(int x)//定义年龄函数
        {
            if (x <= 18)//将年龄规定为18岁以上许进入该游戏
            {
                Console.WriteLine("您输入不符合规则，请输入18-150之间的整数：");
                x = Program.ReadInt();
                Age = x;
                ReturnAge(x);
            }
            else if (x >= 150)//将年龄定为150以下
            {
                Console.WriteLine("您输入不符合规则，请输入18-150之间的整数：");
                x = Program.ReadInt();//若年龄不符合输入范围便进入该功能重新输入要求年龄
                Age = x;
                ReturnAge(x);
            }
        }
        /// <summary>
        /// The comparison is exact, so an entry with spaces around it fails as well.
        /// </summary>
        public void ReturnSex(string y)//定义性别函数
        {
            if (y != "男" && y != "女")//符合性别界划分才能进行游戏
            {
                Console.WriteLine("您输入的性别有误，请重新输入：");
                y = Console.ReadLine();
                Sex = y;//不符合便进入该功能重新输入要求性别
                ReturnSex(y);
            }
        }
    }
    /// <summary>
    /// Base class for every crop. Subclass constructors set the per-crop values, and the purchase,
    /// harvest and sale steps here read them.
    /// </summary>
    public class Friut//作物
    {
        public int _zhongzi;//种子
        public int _guoshi;//果实
        public int _geshu;//果实个数
        public int _jibenjingyan;//基本获取经验
        public int _time;//收获时间
        public int _xgeshu;//单次仓库增加作物的个数
        /// <summary>
        /// This field is static, so one warehouse total is shared by every crop object and
        /// subclass, and it survives across rounds even though each round uses a new object.
        /// </summary>
        public static int _dgeshu;//仓库内作物总个数
        public int Xgeshu
        {
            get { return _xgeshu; }
            set { _xgeshu = value; }
        }
        /// <summary>
        /// An instance property over the static field, so writing it through any crop object
        /// changes the shared total.
        /// </summary>
        public int Dgeshu
        {
            get { return _dgeshu; }
            set { _dgeshu = value; }
        }
        public int Jibenjingyan
        {
            get { return _jibenjingyan; }
            set { _jibenjingyan = value; }
        }
        public int Time
        {
            get { return _time; }
            set { _time = value; }
        }
        public int Geshu
        {
            get { return _geshu; }
            set { _geshu = value; }
        }
        public int Zhongzi
        {
            get { return _zhongzi; }
            set { _zhongzi = value; }
        }
        public int Guoshi
        {
            get { return _guoshi; }
            set { _guoshi = value; }
        }
        /// <summary>
        /// Cost is seed price times count, and spending exactly all the gold is allowed. With Luobo
        /// at 125 and the starting 1000 gold, 8 seeds cost 1000 and go through, while 9 cost 1125
        /// and are asked again; 0 seeds cost nothing and pass.
        /// </summary>
        public void Buyzhongzi(int a)//种子购买方法
        {
            User user = Program.user;
            int cs = Zhongzi * a;
            // The price is compared against the player's gold; a negative count is asked again too.
            if (cs > user.JingBi || a < 0)//种子总价是否超过玩家拥有的金币
            {
                Console.WriteLine("对不起您的金币不足以支付您所购买的种子数目");//告诉玩家数据超出范围
                Console.WriteLine("您可以减少购买种子数目");
                a = Program.ReadInt();//玩家输入购买少一点的作物种子
                cs = Zhongzi * a;
                // The new count is checked again from the start of this method, so a rejected
                // request never takes any gold.
                Buyzhongzi(a);//重新进入方法直接按要求购买并计算
            }
            else
            {
                Console.WriteLine("您买进了" + a.ToString() + "颗种子.金币减去" + cs);
                user.JingBi -= cs;//直接进行购买作物并播种
                // Nothing is stored by countguoshi; the fruit count is worked out again below as a
                // * Geshu.
                countguoshi(a);//计算果实的个数并提示玩家现在计算果实的个数
                string answer;
                Console.WriteLine("您是否需要出售您的果实，出售果实您可以获取金币也可以增加您的经验,请输入Y/N选择:");
                answer = Console.ReadLine();//询问玩家是否需要出售果实
                int num;
                // Answers are compared exactly, so a lower-case y or n, or anything else, matches
                // neither branch; the method then returns and the game ends without a message.
                if (answer == "Y" )//假如玩家选择出售果实，进行方法，增加金币和经验
                {
                    SaleFruit(a * Geshu);
                }
                else if (answer == "N")//假如玩家选择不出售果实，果实放置于仓库
                {
                    Console.WriteLine("您未出售您的果实，果实将存放在您的苍库");
                    // The object is new this round, so Xgeshu goes from 0 to this harvest and the
                    // shared total grows by that amount. For example, 2 Luobo seeds store 10, then
                    // 1 HuLuobo seed stores 8 more, for a total of 18.
                    Xgeshu += (a * Geshu);
                    Dgeshu += Xgeshu;
                    Console.WriteLine("您仓库里果实的总数是" + Dgeshu);
                    string key;
                    Console.WriteLine("您是否需要购买新的作物种子，请输入Y/N选择:");
                    key = Console.ReadLine();//询问玩家是否需要继续游戏
                    if (key == "Y")
                    {
                        Console.WriteLine("1,萝卜 2,胡萝卜 3,玉米\u30004,草莓\u30005,西瓜  6,苹果\u30007,梨子 8,香蕉  9,辣椒\u300010,火龙果");
                        num = Program.ReadInt();
                        // Buying again goes back through chiocefruit, which creates a new crop
                        // object; the warehouse total Dgeshu is shared by all crops and carries on.
                        Program.chiocefruit(num);
                    }
                    else if (key == "N")//结束游戏
                    {
                        Console.WriteLine("本次游戏至此结束！祝您开心！\n" + "Jalreza出品!");
                    }
                    else
                    {
                        Console.WriteLine("本次游戏至此结束！祝您开心！\n" + "Jalreza出品!");
                    }
                }
            }
        }
        /// <summary>
        /// Gold grows by fruit price times fruit count, but experience grows by one fixed
        /// Jibenjingyan per sale whatever the count. Selling 10 Luobo fruits brings 3000 gold and
        /// 50 experience.
        /// </summary>
        public void SaleFruit(int c)//果实出售方法
        {
            User user = Program.user;
            int FruitZongJG=Guoshi * c;//金币
            user.JingBi += FruitZongJG;//出售果实获取金币
            string key;
            Console.WriteLine("您出售了" + c.ToString() + "个果实,金币增加"+FruitZongJG);
            user.JingYan += Jibenjingyan;//出售果实获取经验
            // Shengji also sets JingYan to the value it is given, so passing the updated total
            // keeps the experience unchanged while the level is worked out from it.
            user.Shengji(user.JingYan);//经验更换，该用经验升级方法
            Console.WriteLine("您现在的经验是："+user.JingYan);
            Console.WriteLine("您是否需要购买其他作物种子种植？请输入Y/N选择：");
            key = Console.ReadLine();
            int num;
            if (key == "Y")
            {
                Console.WriteLine("1,萝卜 2,胡萝卜 3,玉米\u30004,草莓\u30005,西瓜  6,苹果\u30007,梨子 8,香蕉  9,辣椒\u300010,火龙果");
                num = Program.ReadInt();
                Program.chiocefruit(num);
            }
            else if (key == "N")//玩家选择结束游戏
            {
                Console.WriteLine("本次游戏至此结束！祝您开心！\n"+ "Jalreza出品!");
            }
            else
            {
                Console.WriteLine("本次游戏至此结束！祝您开心！\n" + "Jalreza出品!");
            }
        }
        /// <summary>
        /// Only prints: Time is shown as hours with no waiting, and the harvest count shown is
        /// Geshu per seed times the number of seeds.
        /// </summary>
        public void countguoshi(int e)//计算种植果实历时以及收获的果实数方法
        {
            Console.WriteLine(Time + "小时之后果实成熟......");
            Console.WriteLine("恭喜您收获了" + (Geshu * e).ToString() + "个果实");
        }
    }
    public class Luobo : Friut//萝卜数据（种子，成熟时间，果实个数和价格，出售果实获取经验）
    {
        /// <summary>
        /// One seed at 125 gold yields 5 fruits that sell at 300 each, 1500 gold in all.
        /// </summary>
        public Luobo()
        {
            Zhongzi = 125;
            Guoshi = 300;
            Geshu = 5;
            Time = 4;
            Jibenjingyan = 50;
        }
    }
    public class HuLuobo : Friut//胡萝卜数据
    {
        public HuLuobo()
        {
            Zhongzi = 150;
            Guoshi = 400;
            Geshu = 8;
            Time = 10;
            Jibenjingyan = 70;
        }
    }
    public class YuMi : Friut//玉米数据
    {
        public YuMi()
        {
            Zhongzi = 275;
            Guoshi = 450;
            Geshu = 10;
            Time = 12;
            Jibenjingyan = 90;
        }
    }
    public class CaoMei : Friut//草莓数据
    {
        public CaoMei()
        {
            Zhongzi = 300;
            Guoshi = 475;
            Geshu = 15;
            Time = 14;
            Jibenjingyan = 110;
        }
    }
    public class XiGua : Friut//西瓜数据
    {
        public XiGua()
        {
            Zhongzi = 325;
            Guoshi = 500;
            Geshu = 18;
            Time = 16;
            Jibenjingyan = 130;
        }
    }
    public class PingGuo : Friut//苹果数据
    {
        public PingGuo()
        {
            Zhongzi = 350;
            Guoshi = 550;
            Geshu = 20;
            Time = 20;
            Jibenjingyan = 150;
        }
    }
    public class LiZi : Friut//梨子数据
    {
        public LiZi()
        {
            Zhongzi = 400;
            Guoshi = 600;
            Geshu = 25;
            Time = 25;
            Jibenjingyan = 170;
        }
    }
    public class XiangJiao : Friut//香蕉数据
    {
        public XiangJiao()
        {
            Zhongzi = 500;
            Guoshi = 700;
            Geshu = 30;
            Time = 28;
            Jibenjingyan = 190;
        }
    }
    public class LaJiao : Friut//辣椒数据
    {
        public LaJiao()
        {
            Zhongzi = 550;
            Guoshi = 800;
            Geshu = 40;
            Time = 35;
            Jibenjingyan = 210;
        }
    }
    public class HuoLongGuo : Friut//火龙果数据
    {
        /// <summary>
        /// At 600 per seed the starting 1000 gold buys only one seed, which yields 50 fruits worth
        /// 50000 gold if sold.
        /// </summary>
        public HuoLongGuo()
        {
            Zhongzi = 600;
            Guoshi = 1000;
            Geshu = 50;
            Time = 40;
            Jibenjingyan = 250;
        }
    }
}
