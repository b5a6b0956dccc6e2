/*
 * Holds one enemy's hit points, type and display name for battle logic. The constructor fills HP
 * to the maximum and copies the name from the first GameConfig.mapData.enemylist entry whose id
 * matches; if no entry matches, the name stays null. Damage and Heal change the HP and then notify
 * BattleManager.enemyDamagedDelegate, so listeners hear about every change.
 */
using System.Collections.Generic;

public class EnemyDataInfo  
{
	public int id;
	private string name;
	public bool isMove = true;
	
	public EnemyDataInfo(int id, double maxHP, EnemyType type)
	{
		this.id = id;
		this.maxHP = maxHP;
		this.currentHP = maxHP;
		this.type = type;
		ShouldFlinch = false;
		List<EnemyData> data = GameConfig.mapData.enemylist;
		for (int index = 0; index < data.Count; index++) {
			if(data[index].id == id)
			{
				this.name = data[index].name;
				break;
			}
		}
		
	}
	
	public string getName()
	{
		return name;
	}
	
	public void Damage(double damage, bool shouldFlinchBoss)
	{
		// Invincibility only blocks the HP loss: the flinch flag is still updated and the damage
		// delegate still fires.
		if (!IsInvincible)
			currentHP -= damage;
		ShouldFlinch = shouldFlinchBoss;
		
		// Clamp so HP never goes negative. For example, 30 HP taking 50 damage becomes 0 rather
		// than -20, which is the state IsDead checks.
		if (currentHP < 0)
			currentHP = 0;

		if (BattleManager.enemyDamagedDelegate != null) {
			BattleManager.enemyDamagedDelegate(this);
		}
			
	}
	
	public void Heal()
	{
		currentHP = maxHP;
		if (BattleManager.enemyDamagedDelegate != null) {
			BattleManager.enemyDamagedDelegate(this);
		}
	}
	
	public void SetEnemiesInvincible(bool isInvincible)
	{
		IsInvincible = isInvincible;
	}
	
	/* GETTERS & SETTERS */
	public double currentHP { get; private set; }
	public bool IsBoss { get { return type == EnemyType.Boss; } }
	public bool IsChest { get { return type == EnemyType.Chest; } }
	public bool IsDead { get { return currentHP <= 0; } }
	public bool IsDungeon { get { return type == EnemyType.Dungeon; } }
	public bool IsInvincible { get; private set; }
	public double maxHP { get; private set; }
	public bool ShouldFlinch { get; private set; }
	public EnemyType type { get; private set; }
}
