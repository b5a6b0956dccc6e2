/*
 * Holds cumulative play statistics and moves them between a PlayerHistoryData object and a fixed
 * binary file. setData and getData copy every field one by one in each direction. readData and
 * writeData use the same field order and type widths, which gives a 100-byte little-endian record:
 * two Int32, four doubles, an Int64, a double, four Int32, a double, three Int32 and a final
 * Int64. Any change to a field must be made in all four methods in the same position.
 */
using System.IO;
using pritanex.game;

public class GameHistoryData 
{
    //版本
    int version;
    //英雄总等级，用于剔除掉1转成为若神大于该等级，或者刷绿数据比该值大的
    int heroTotalLevel;
    //暴击率（暂时无用）
    double critRate;
    //每次dps比例(暂时无用)
    double dpsRate;
    //暴击伤害比例(暂时无用)
    double critHurtRate;
    //金币比例(暂时无用)
    double goldRate;
    //点击次数
    long totalTap;
    //总金币
    double totalGold;
    //杀死怪物总数
    int totalMonster;
    //杀死boss总数
    int totalBoss;
    //暴击总数
    int totalCrit;
    //triggerQTE总数
    int totalQTE;
    //掉神器总数
    double totalArtifactCount;
    //杀死宝箱总数
    int totalBoxMonster;
    //掉宝箱总数
    int totalBox;
    //最高等级
    int maxPlayerLevel;
    //在线时长 ms
    long onLineTime;

    public GameHistoryData()
    {
    }

    public void setData(PlayerHistoryData phd)
    {
        version = phd.version;
        heroTotalLevel = phd.heroTotalLevel ;
        critRate = phd.critRate;
        dpsRate = phd.dpsRate;
        critHurtRate = phd.critHurtRate;
        goldRate = phd.goldRate;
        totalTap = phd.totalTap;
        totalGold = phd.totalGold;
        totalMonster = phd.totalMonster;
        totalBoss = phd.totalBoss;
        totalCrit = phd.totalCrit;
        totalQTE = phd.totalQTE;
        totalArtifactCount = phd.totalArtifactCount;
        totalBoxMonster = phd.totalBoxMonster;
        totalBox = phd.totalBox;
        maxPlayerLevel = phd.maxPlayerLevel;
        onLineTime = phd.onLineTime;
    }

    public void getData(PlayerHistoryData phd)
    {
        phd.version = version ;
        phd.heroTotalLevel = heroTotalLevel ;
        phd.critRate = critRate;
        phd.dpsRate = dpsRate;
        phd.critHurtRate = critHurtRate;
        phd.goldRate = goldRate;
        phd.totalTap = totalTap;
        phd.totalGold = totalGold;
        phd.totalMonster = totalMonster;
        phd.totalBoss = totalBoss;
        phd.totalCrit = totalCrit;
        phd.totalQTE = totalQTE;
        phd.totalArtifactCount = totalArtifactCount;
        phd.totalBoxMonster = totalBoxMonster;
        phd.totalBox = totalBox;
        phd.maxPlayerLevel = maxPlayerLevel;
        phd.onLineTime = onLineTime;
    }

    public void readData(Stream stream)
    {
        // Closing the BinaryReader also closes the stream passed in. If the stream is too short,
        // EndOfStreamException is thrown after the earlier fields have already been overwritten.
        BinaryReader reader = new BinaryReader(stream);
        version = reader.ReadInt32();
        heroTotalLevel = reader.ReadInt32() ;

        critRate = reader.ReadDouble();
        dpsRate = reader.ReadDouble();
        critHurtRate = reader.ReadDouble();
        goldRate = reader.ReadDouble();
        totalTap = reader.ReadInt64();

        totalGold = reader.ReadDouble();
        totalMonster = reader.ReadInt32();
        totalBoss = reader.ReadInt32();
        totalCrit = reader.ReadInt32();
        totalQTE = reader.ReadInt32();

        totalArtifactCount = reader.ReadDouble();
        totalBoxMonster = reader.ReadInt32();
        totalBox = reader.ReadInt32();
        maxPlayerLevel = reader.ReadInt32();
        onLineTime = reader.ReadInt64();
        reader.Close();
    }

    public void readData(string path)
    {
        // With no file present, the current field values stay as they are.
        if(File.Exists(path)==false)
        {
            return;
        }
        // Every exception is swallowed, so a truncated file leaves the object partly updated
        // without any signal.
        try
        {
            FileStream stream = new FileStream(path, FileMode.Open);
            readData(stream);
            stream.Close();
        }
        catch (System.Exception)
        {
           
        }
    }

    public void writeData(string path)
    {
        if (File.Exists(path))
        {
            File.Delete(path);
        }

        try
        {
            FileStream stream = new FileStream(path, FileMode.Create);
            BinaryWriter writer = new BinaryWriter(stream);
            // This write order must match the read order in readData exactly, or every later field
            // is misread.
            writer.Write(version);
            writer.Write(heroTotalLevel);

            writer.Write(critRate);
            writer.Write(dpsRate);
            writer.Write(critHurtRate);
            writer.Write(goldRate);
            writer.Write(totalTap);
            writer.Write(totalGold);
            writer.Write(totalMonster);
            writer.Write(totalBoss);
            writer.Write(totalCrit);
            writer.Write(totalQTE);
            writer.Write(totalArtifactCount);
            writer.Write(totalBoxMonster);
            writer.Write(totalBox);
            writer.Write(maxPlayerLevel);
            writer.Write(onLineTime);
            writer.Flush();
            writer.Close();
            stream.Close();
        }
        catch (System.Exception)
        { 
        }
    }
}
