/*
 * Batches skill ids and reports them to the server in one use-skill request. addPlayeSkillToList
 * queues ids, and sendUseSkill copies the queue into a CSUseSkill with the current diamond count
 * cut to int, sends it and empties the queue. The MSG_ID_USE_SKILL reply is checked only for a
 * non-OK code, which shows a prompt.
 */
using System.Collections.Generic;
using pritanex.game;

public class UseSkillProxy : Proxy {

	public const string name = "useSkillProxy";
	public List<int> list = new List<int>();

	public UseSkillProxy() {
	}

	protected override string[] getEventTypes() {
		return new[] {
			MessageType.MSG_ID_USE_SKILL.ToString()
		};
	}

	// process incomming messages
	protected override void receive(EventData eventData) {
		MessageType type = (MessageType) MessageType.Parse(typeof(MessageType), eventData.type);
		switch (type) {
		case MessageType.MSG_ID_USE_SKILL:
			useSkillFun((MessageBody)eventData.data);
			break;
		default:
			break;
		}
	}

	private void useSkillFun(MessageBody data) {
        if (data.messageCode != MessageCode.OK) {
            PromptTextEffect.ShowPrompt("请求异常，请重新登录！");
            return;
        }
    }

    public void addPlayeSkillToList(int skillId, int level, int lastReleaseTime) {
        list.Add(skillId);
    }

	public void sendUseSkill() {
		if (list == null)
            return;
        MessageBody msg = getMessage(MessageType.MSG_ID_USE_SKILL);
        CSUseSkill csUseSkill = new CSUseSkill();
        if (csUseSkill.skillIds == null)
			return;
        if (list.Count > 0)
		{
			for (int i = 0; i < list.Count; i++)
			{
				csUseSkill.skillIds.Add(list[i]);
			}
		}
        csUseSkill.diamond = (int)PlayerManager.instance.currentDataInfo.diamonds;
        msg.csUseSkill = csUseSkill;
		send(msg);
        // Emptying the queue after the send keeps any queued id from going out in two requests.
        list.Clear();
    }
}
