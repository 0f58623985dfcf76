/*
 * Drives the player's tank: each frame, while the battle manager grants control and time is
 * running, Update refills the reload gauge, moves the tank by keyboard or by device tilt, picks
 * the nearest enemy ahead as the aim anchor, and swings turret and barrel toward it. Awake
 * publishes the instance and builds the reference anchor that target picking needs. Start
 * snapshots starting HP, speed and ammo, which the damage, restore and revive methods later use.
 * Death hides the tank, spawns a wreck and, three seconds later, switches the battle stage to the
 * failure prompt.
 */
using UnityEngine;

public class WF_Tan_Ke : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake; if another tank wakes later, it overwrites this.
    /// </summary>
    public static WF_Tan_Ke this_我方坦克;

    public  int int_弹药初始值;
    public int int_支援初始值;
    public int int_射出子弹;
    public int int_命中子弹;
    public int int_摧毁坦克;
    /// <summary>
    /// Maximum HP, taken in Start after the inspector value is tripled; it divides current HP for
    /// the health bar and is the value HP is restored to.
    /// </summary>
    private float float_HP初始值;
    private float float_移动速度初始值;
    /// <summary>
    /// Health bar scale read in Start; the bar's width is this value times the fraction of HP left.
    /// </summary>
    private float float_缩放;
    private float float_缩放_y;

    public int int_攻击力 = 0;
    public int int_弹药数 = 0;
    public int int_空中支援数 = 0;
    public int int_紧急修复 = 0;
    public float float_HP = 0;

    public float float_移动速度 = 0;
    public float float_转向速度 = 0;
    /// <summary>
    /// Reload gauge: firing needs it at 1 or more and subtracts 1. float_装弹时间 is a fill rate per
    /// second, so 0.5 fills the gauge in two seconds.
    /// </summary>
    public float float_装弹值 = 0;
    public float float_装弹时间 = 0;
    public AnimationCurve ani_引擎音量曲线;
    public AnimationCurve ani_引擎音调曲线;
    private float float_炮塔转速 = 50;
    /// <summary>
    /// Added to tilt z before the engine curves are evaluated, so a phone held at a normal angle
    /// lands in the curve's intended range.
    /// </summary>
    private float float_重力偏角量 = 0.6f;
    /// <summary>
    /// Serves both as the slope angle at which movement stops and as the half-width of the cone
    /// used for target picking.
    /// </summary>
    private float float_最大爬坡仰角 = 45f;
    /// <summary>
    /// Child of the tank; moving it to an enemy's world position gives that enemy's position in
    /// tank-local space through localPosition.
    /// </summary>
    private Transform trans_参照锚点;
    private Transform trans_已生成废墟;
    public Transform trans_炮塔;
    public Transform trans_炮管;
    public Transform trans_炮口;
    public Transform trans_攻击锚点;
    public Fei_Xu fei_xu_坦克废墟;
    private Vector3 v3_当前角度;
    private Vector3 v3_目标角度;
    public float float_转塔上限;
    public float float_转塔下限;
    public float float_炮管仰角上限;
    public float float_炮管仰角下限;
    public Transform trans_开火火花;
    public Transform trans_爆炸;
    public Pao_Dan pd_炮弹;
    /// <summary>
    /// Default aim point 60 units straight ahead, used whenever no enemy qualifies.
    /// </summary>
    private Vector3 v3_攻击锚点初始位置 = new Vector3(0, 0, 60);

    public int coins = 0;

    private void Awake() {
        this.name = "我方坦克";
        WF_Tan_Ke.this_我方坦克 = this;

        this.trans_攻击锚点.localPosition = v3_攻击锚点初始位置;
        // Created here rather than in Start because Zd_自动锁敌 relies on it from the first frame.
        this.trans_参照锚点 = new GameObject("参照锚点").transform;
        this.trans_参照锚点.parent = this.transform;
    }

    void Start() {
          //读取存档

        Quan_Ju.Gat_读取存档();

        this.int_空中支援数 = Quan_Ju.support;
        this.int_紧急修复 = Quan_Ju.repair;
        Debug.Log(Quan_Ju.repair+"______________");
        float_缩放 = She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale.x;
        float_缩放_y = She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale.y;
        this.float_移动速度初始值 = this.float_移动速度;
        // Tripled before the snapshot, so an inspector HP of 100 gives 300 for both current and
        // maximum HP.
        this.float_HP *= 3;
        this.float_HP初始值 = this.float_HP;
        this.int_支援初始值 = this.int_空中支援数;
        this.int_弹药初始值 = this.int_弹药数;
        this.float_装弹值 = 0;
        this.int_射出子弹 = 0;
        this.int_命中子弹 = 0;
        this.int_摧毁坦克 = 0;
        // A centre of mass three units below the origin makes the rigidbody harder to tip over on
        // slopes.
        this.rigidbody.centerOfMass = new Vector3(0, -3, 0);

        coins = 0;
    }
   
    void Update() {
        //游戏为运行状态且坦克控制许可时
        if (Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可 && Time.timeScale > 0) {

            //能量补充
            if (this.float_装弹值 < 1) {
                // Can overshoot for one frame, for example 0.98 + 0.05 = 1.03; the else branch
                // clamps it next frame, and firing first leaves 0.03.
                this.float_装弹值 += Time.deltaTime * this.float_装弹时间;
            } else {
                this.float_装弹值 = 1;
            }

            //重力操控
            if (Application.platform == RuntimePlatform.Android && Quan_Ju.bool_重力开启) { 
               this.Zl_重力操控();
            //键盘操控
            } else {
               this.pc_操控();
            }
            this.Zd_自动锁敌();
            this.Pt_炮塔控制();
        }

        // Runs even without control permission; in infinite-fire mode the ammo text and button are
        // hidden instead.
        if (!Quan_Ju.bool_无限火力) {
            She_Xian_ji.this_主摄像机.text_弹药数.text = "" + this.int_弹药数;
        } else {
            She_Xian_ji.this_主摄像机.text_弹药数.gameObject.SetActive(false);
            She_Xian_ji.this_主摄像机.bt.SetActive(false);
        }
    }
    /// <summary>
    /// 键盘操控
    /// </summary>
    private void pc_操控( ) {
        if (Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可) {
            // Because of the else-if chains, W wins over S and A wins over D when both are held.
            if (Input.GetKey("w")) {
                this.xqz_向前走();
            }
            else if (Input.GetKey("s")) {
                this.xqz_向后走();
            }
            if (Input.GetKey("a")){
                this.transform.Rotate(Vector3.up * Time.deltaTime * -this.float_转向速度);
				
            }
            else if (Input.GetKey("d")){
                this.transform.Rotate(Vector3.up * Time.deltaTime * this.float_转向速度);
            }
        }
    }

    public void Cz_操作坦克(int int_操作相位) {
        if (Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可) {
           
            // Phases follow a numeric keypad layout: 8 forward, 2 back, 4 and 6 turn, and 7, 9, 1,
            // 3 combine a turn with a move; any other value only sets the pitch below.
            switch (int_操作相位) {
                case 4:
                    this.transform.Rotate(Vector3.up * Time.deltaTime * -this.float_转向速度);
                    break;
                case 7:
                    this.transform.Rotate(Vector3.up * Time.deltaTime * -this.float_转向速度);
                    this.xqz_向前走();
                    break;
                case 8:
                    this.xqz_向前走();
                    break;
                case 9:
                    this.xqz_向前走();
                    this.transform.Rotate(Vector3.up * Time.deltaTime * this.float_转向速度);
                    break;
                case 6:
                    this.transform.Rotate(Vector3.up * Time.deltaTime * this.float_转向速度);
                break;
                case 3:
                    this.transform.Rotate(Vector3.up * Time.deltaTime * this.float_转向速度);
                    this.xqz_向后走();
                    break;
                case 2:
                    this.xqz_向后走();
                    break;
                case 1:
                    this.xqz_向后走();
                    this.transform.Rotate(Vector3.up * Time.deltaTime * -this.float_转向速度);
                break;
                
            }
            // Set for every phase, including unmatched ones, whenever control is allowed.
            this.audio.pitch = 1.3f;
        }
    }

    private void Zl_重力操控() {
        if (Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可) {
           
            // Only the sign of tilt y picks the direction; speed does not depend on how far the
            // device is tilted.
            if (Input.acceleration.y > 0) {
                xqz_向前走();
            } else if (Input.acceleration.y < 0) {
                xqz_向后走();
            }
          
            // Turn rate scales with tilt x, so x = 0.5 turns at half of float_转向速度.
            this.transform.Rotate(Vector3.up * Time.deltaTime * this.float_转向速度 * Input.acceleration.x);
        }

        if (Quan_Ju.playMusic) {
            this.audio.pitch = this.ani_引擎音调曲线.Evaluate(Input.acceleration.z + float_重力偏角量);
            this.audio.volume = this.ani_引擎音量曲线.Evaluate(Input.acceleration.z + float_重力偏角量);
            
        }
    }

    private void Pt_炮塔控制() {
        if (Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可) {

            // Saves the current angle, points the turret at the anchor to read the target angle,
            // then overwrites the result with a limited step from the saved angle.
            this.v3_当前角度 = this.trans_炮塔.localEulerAngles;
            this.trans_炮塔.LookAt(trans_攻击锚点);
            // Zeroing x and z keeps the turret to yaw only.
            this.trans_炮塔.localEulerAngles = new Vector3(0, this.trans_炮塔.localEulerAngles.y + 180);
            this.v3_目标角度 = this.trans_炮塔.localEulerAngles;
            // Steps at most float_炮塔转速 degrees per second (50 by default) toward the target, then
            // clamps between the inspector yaw limits.
            this.trans_炮塔.localEulerAngles = new Vector3(0, (Mathf.Clamp((Mathf.MoveTowards(this.v3_当前角度.y, this.v3_目标角度.y, this.float_炮塔转速 * Time.deltaTime)), this.float_转塔下限, this.float_转塔上限)));

            this.v3_当前角度 = this.trans_炮管.localEulerAngles;
            this.trans_炮管.LookAt(trans_攻击锚点);
            this.v3_目标角度 = this.trans_炮管.localEulerAngles;
            // The barrel moves at twice the turret rate, 100 degrees per second by default;
            // MoveTowardsAngle steps across the 0/360 seam the short way.
            this.trans_炮管.localEulerAngles = new Vector3(Mathf.MoveTowardsAngle(this.v3_当前角度.x, this.v3_目标角度.x, this.float_炮塔转速 * Time.deltaTime * 2), 180);
            // A pitch strictly between the two limits is snapped to the nearer edge. With limits
            // 10 and 350, a pitch of 200 becomes 350 and a pitch of 30 becomes 10.
            if (this.trans_炮管.localEulerAngles.x > this.float_炮管仰角下限) {
                if (this.trans_炮管.localEulerAngles.x < this.float_炮管仰角上限) {
                    if (this.trans_炮管.localEulerAngles.x > 180) {
                        this.trans_炮管.localEulerAngles = new Vector3(this.float_炮管仰角上限, this.trans_炮管.localEulerAngles.y,this.trans_炮管.localEulerAngles.z);
                    } else {
                        this.trans_炮管.localEulerAngles = new Vector3(this.float_炮管仰角下限, this.trans_炮管.localEulerAngles.y,this.trans_炮管.localEulerAngles.z);
                    }
                }
            }
        }
    }

    public void Kh_开火() {
        if (Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可) {
            //无限火力时补满弹药
            if (Quan_Ju.bool_无限火力) {
                // Ammo is refilled before the check, so infinite mode never runs out.
                this.int_弹药数 = 9999;
            }

            if (this.float_装弹值 >= 1 && this.int_弹药数 > 0) {
                RaycastHit hit;
                //瞄准射线测量坦克到坦克火口的距离
                if (Physics.Raycast(this.transform.position, this.trans_炮口.position - this.transform.position, out hit, Vector3.Distance(this.trans_炮口.position, this.transform.position))) {
                    //到坦克，则对坦克生成火花+炮弹
                    if (hit.collider.name == "敌方坦克") {
                        
                        Instantiate(this.trans_开火火花, this.trans_炮口.position, this.trans_炮口.rotation);
                        Pao_Dan pd = (Pao_Dan)Instantiate(this.pd_炮弹, this.trans_炮口.position, this.trans_炮口.rotation);
                        pd.int_攻击力 = this.int_攻击力;
                    //到墙，则对墙生成爆炸火花
                    } else {
                        // A non-enemy blocker gets an explosion but no shell, yet gauge and ammo
                        // are still spent below.
                        Instantiate(this.trans_爆炸, hit.point, this.transform.rotation);
                    }
                //未遇到阻挡则对空开火+炮弹  
                } else {
                    Instantiate(this.trans_开火火花, this.trans_炮口.position, this.trans_炮口.rotation);
                    Pao_Dan pd = (Pao_Dan)Instantiate(this.pd_炮弹, this.trans_炮口.position, this.trans_炮口.rotation);
                    pd.int_攻击力 = this.int_攻击力;
                }
                // Subtracting 1 instead of zeroing keeps any overshoot.
                this.float_装弹值--;//开一炮少储存的能量一块 弹雨数--
                this.int_弹药数--;
                this.int_射出子弹++;//统计 胜利结算用

                if (!Quan_Ju.bool_无限火力) {
                    She_Xian_ji.this_主摄像机.text_弹药数.text = "" + this.int_弹药数;
                } else {
                    this.int_弹药数 = 999;
                    She_Xian_ji.this_主摄像机.text_弹药数.gameObject.SetActive(false);
                    She_Xian_ji.this_主摄像机.bt.SetActive(false);
                }

            //无弹药时
            } else if (this.int_弹药数 <= 0 && !Quan_Ju.bool_无限火力) {

                She_Xian_ji.this_主摄像机.text_弹药数.text = "" + this.int_弹药数;
                Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.弹药商店;
            }
        }
    }
    //通过对距离的浮点对比来选取锁敌目标
    private void Zd_自动锁敌() {
        if (Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可) {
            // Only enemies closer than 60 count, and the limit shrinks to each closer match, so
            // the nearest one in the cone wins.
            float flo_减量 = 60;
            bool bool_减过 = false;
            foreach (Transform trans_用于锁敌 in Zhan_Chang_Guan_Li.this_战场管理器.trans_敌方坦克_sz) {
                // Destroyed enemies compare equal to null in Unity, so they are skipped.
                if (trans_用于锁敌 != null) {
                    trans_参照锚点.position = trans_用于锁敌.position;
                    // Uses the flat angle from forward. An enemy at local (30, y, 30) is exactly
                    // 45 degrees away and fails the strict check.
                    if (Vector3.Angle(new Vector3(trans_参照锚点.localPosition.x, 0, trans_参照锚点.localPosition.z), Vector3.forward) < this.float_最大爬坡仰角) {
                        if (Vector3.Distance(this.transform.position, trans_参照锚点.position) < flo_减量) {
                            flo_减量 = Vector3.Distance(this.transform.position, trans_参照锚点.position);
                            this.trans_攻击锚点.position = trans_参照锚点.position;
                            bool_减过 = true;
                        }
                    }      
                }
            }
            if (!bool_减过) {
                this.trans_攻击锚点.localPosition = v3_攻击锚点初始位置;
            }
        }
    }
    private void Bg_被攻击(int int_攻击力) {
        if (Zhan_Chang_Guan_Li.this_战场管理器.bool_坦克控制许可) {
            this.float_HP -= int_攻击力;
            // Negative HP is clamped to 0. With a maximum of 300 and 75 left, the bar shrinks to a
            // quarter of float_缩放.
            She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale = new Vector3(float_缩放 * (Mathf.Max(0, this.float_HP) / this.float_HP初始值), She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale.y, She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale.z);
            // The IsInvoking guard stops later hits from spawning another wreck or scheduling the
            // stage switch again.
            if (this.float_HP <= 0 && !this.IsInvoking("Qh_切换进程")) {
                Zhan_Chang_Guan_Li.this_战场管理器.bool_暂停许可 = false;
                Fei_Xu fei_xu_新废墟 = (Fei_Xu)Instantiate(this.fei_xu_坦克废墟, this.transform.position, this.transform.rotation);
                fei_xu_新废墟.bool_不灭 = true;
                this.trans_已生成废墟 = fei_xu_新废墟.transform;
                // Fh_复活 needs the wreck stored just above, because it destroys it.
                this.gameObject.SetActiveRecursively(false);
                this.float_装弹值 = 0;
                this.float_移动速度 = 0;
                // Support and repair counts are saved under the keys 支援 and 修理.
                PlayerPrefs.SetInt("支援",Quan_Ju.support);
                PlayerPrefs.SetInt("修理",Quan_Ju.repair);
                this.Invoke("Qh_切换进程", 3);
            }
        }
    }

    private void Qh_切换进程() {
        Zhan_Chang_Guan_Li.enum_战场进程 = ENUM_战场进程.失败提示;
    }

    /// <summary>
    /// Restores speed, ammo, HP and the HUD like Fh_复活, but does not reactivate the tank, change
    /// pause permission or remove a wreck.
    /// </summary>
    public void FH_加时() {
        this.float_移动速度 = this.float_移动速度初始值;
        this.int_弹药数 = this.int_弹药初始值;
        this.float_HP = this.float_HP初始值;
        She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale = new Vector3(this.float_缩放, float_缩放_y, 1);
        She_Xian_ji.this_主摄像机.text_弹药数.text = "" + this.int_弹药数;
        She_Xian_ji.this_主摄像机.showtime.rest();
    }

    public void Fh_复活() {
        Zhan_Chang_Guan_Li.this_战场管理器.bool_暂停许可 = true;
        this.float_移动速度 = this.float_移动速度初始值;
        this.int_弹药数 = this.int_弹药初始值;
        this.float_HP = this.float_HP初始值;
        She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale = new Vector3(this.float_缩放,float_缩放_y, 1);
        She_Xian_ji.this_主摄像机.text_弹药数.text = "" + this.int_弹药数;
        // Reactivation is delayed by half a second, while the wreck is destroyed at once.
        this.Invoke("Jd_解冻坦克",0.5f);
        Destroy(this.trans_已生成废墟.gameObject);
    }

    public void Hd_获得奖励() {
        // Adds to current ammo only; the restore baseline changes only in Start and OnEnable.
        this.int_弹药数 += 5;
    }
    public void getCoins(int getcoin) {
        coins += getcoin;
    }
    /// <summary>
    /// 统计已摧毁坦克数目
    /// </summary>
    public void gethit() {
        this.int_摧毁坦克++;
    }

    private void Jd_解冻坦克() {
        // Reactivation triggers OnEnable, which makes the current ammo the new restore baseline.
        this.gameObject.SetActiveRecursively(true);
    }

    //碰撞检测
    private void xqz_向前走() {//向前走
        RaycastHit hit;
        // The probe reaches 4 units plus this frame's step. The step is speed times deltaTime
        // times 1 − clamp(DeltaAngle(pitch, 0), 0, 45)/45, so at euler pitch 340 (nose up 20) the
        // factor is about 0.56, while nose down clamps to full speed.
        if (Physics.Raycast(this.transform.position, this.transform.forward, out hit, 4f + Time.deltaTime * (this.float_移动速度 * (1 - Mathf.Clamp(Mathf.DeltaAngle(this.transform.eulerAngles.x, 0), 0, this.float_最大爬坡仰角) / this.float_最大爬坡仰角)))) {
            // Movement is blocked only by a hit whose tag is not CanMove.
            if (hit.collider.tag == "CanMove") {
                this.transform.Translate(Vector3.forward * Time.deltaTime * (this.float_移动速度 * (1 - Mathf.Clamp(Mathf.DeltaAngle(this.transform.eulerAngles.x, 0), 0, this.float_最大爬坡仰角) / this.float_最大爬坡仰角)));
            } else {
            }
        } else {
            this.transform.Translate(Vector3.forward * Time.deltaTime * (this.float_移动速度 * (1 - Mathf.Clamp(Mathf.DeltaAngle(this.transform.eulerAngles.x, 0), 0, this.float_最大爬坡仰角) / this.float_最大爬坡仰角)));
        }
    }
    private void xqz_向后走() {//向后走
        RaycastHit hit;
        // The arguments to DeltaAngle are swapped, so a nose-down pitch slows reversing. At euler
        // 20 the factor is about 0.56, and the probe is 3 units instead of 4.
        if (Physics.Raycast(this.transform.position, -1 * this.transform.forward, out hit, 3f + Time.deltaTime * (this.float_移动速度 * (1 - Mathf.Clamp(Mathf.DeltaAngle(0, this.transform.eulerAngles.x), 0, this.float_最大爬坡仰角) / this.float_最大爬坡仰角)))) {
            if (hit.collider.tag == "CanMove") {
                this.transform.Translate(Vector3.forward * Time.deltaTime * (-this.float_移动速度 * (1 - Mathf.Clamp(Mathf.DeltaAngle(0, this.transform.eulerAngles.x), 0, this.float_最大爬坡仰角) / this.float_最大爬坡仰角)));
            } else {
            }
        } else {
            this.transform.Translate(Vector3.forward * Time.deltaTime * (-this.float_移动速度 * (1 - Mathf.Clamp(Mathf.DeltaAngle(0,this.transform.eulerAngles.x), 0, this.float_最大爬坡仰角) / this.float_最大爬坡仰角)));
        }
    }
    /// <summary>
    /// 紧急修复统一管理
    /// </summary>
    /// <param name="lifes"></param>
    public void AddHeath(int lifes) {
        // Healing is capped at maximum HP: with a maximum of 300, 280 + 50 gives 300.
        this.float_HP = Mathf.Min(this.float_HP+lifes,float_HP初始值);
        She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale = new Vector3(this.float_缩放 * (Mathf.Max(0, this.float_HP) / this.float_HP初始值), She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale.y, She_Xian_ji.this_主摄像机.trans_扣血指示条.localScale.z);
    }

    void OnEnable()//因为在弹药店界面重新获得了 弹药数
    {
        // Also runs on first activation before Start, which then replaces this value with the
        // inspector ammo.
        this.int_弹药初始值 = this.int_弹药数;
        She_Xian_ji.this_主摄像机.text_弹药数.text = "" + this.int_弹药数;
    }
}
