/*
 * Tests the personal-office facades: the schedule day and week HTML views, schedule sharing,
 * personal and common contacts, internal mail folders, and web-mail settings, storage and POP3
 * receiving. The constructor writes a department, two staff members and a position held only by li
 * straight into the database with parameterised SQL. Tests then seed more rows by SQL or facade
 * calls and check what the facades return. The Event helper adds schedule events on 2026-12-09 and
 * reads back their row IDs. The mail-receiving test runs inside a web context that is always
 * stopped in its finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using Quavador.BraroVan.DradeVio.BusinessFacade.PersonOffice.LinkMan;
using Quavador.BraroVan.DradeVio.BusinessFacade.PersonOffice.Mail;
using Quavador.BraroVan.DradeVio.BusinessFacade.PersonOffice.WebMail;
using Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule;
using Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Components;
using Quavador.BraroVan.DradeVio.BusinessFacade.PersonalWork.PersonalSchedule.Pages;
using Quavador.BraroVan.DradeVio.DataAccess;
using Quavador.BraroVan.DradeVio.DataAccess.PersonOffice.LinkMan;
using Xunit;

namespace DradeVio.Tests
{
    public class PersonalTests : TestDatabase
    {
        /// <summary>
        /// New Guids for every test instance, matching the per-test constructor run.
        /// </summary>
        private readonly Guid zhang = Guid.NewGuid(), li = Guid.NewGuid(), office = Guid.NewGuid();

        public PersonalTests()
        {
            // Only zhang has an email, and only li holds the position. Later tests depend on both:
            // GetAllEmail expects zhang's address, and the position search expects li.
            SQLHelper.ExecuteNonQuery("insert into Department(Department_ID,Enterprise_ID,Department_Name,OrderID) values(@D,1,'办公室',1);"
                + "insert into Staff(Staff_ID,Staff_Name,RealName,Department_ID,Enterprise_ID,Email) values(@Z,'zhang','张三',@D,1,'z@x.cn'),(@L,'li','李四',@D,1,'');"
                + "insert into Position(Position_ID,Enterprise_ID,Position_Name) values(@P,1,'科长'); insert into StaffPosition values(@L,@P)",
                "@D", office, "@Z", zhang, "@L", li, "@P", Guid.NewGuid());
        }

        /// <summary>
        /// The title is also written as the comment, so the views' annotation text equals the
        /// title. last_insert_rowid() returns a 64-bit integer, hence the cast to long.
        /// </summary>
        private static long Event(Guid user, string title, string from, string to)
        {
            return (long)SQLHelper.ExecuteScalar("insert into ScheduleEvent(UserId,TypeId,Title,Comments,FromDateTime,ToDateTime) values(@U,1,@T,@T,@F,@To); select last_insert_rowid()",
                "@U", user, "@T", title, "@F", DateTime.Parse("2026-12-09 " + from), "@To", DateTime.Parse("2026-12-09 " + to));
        }

        [Fact]
        public void DayAndWeekViewsPlaceTheUsersEvents()
        {
            // Gives the events their type name, image and colour, which the views must show.
            SQLHelper.ExecuteNonQuery("insert into ScheduleEventType(EventTypeName,EventImage,EventColor) values('会议','meet.gif','#FFCC00')");
            long meeting = Event(zhang, "晨会", "9:00", "10:00");
            // The title contains angle brackets and quotes so that the HTML-escaping checks below
            // have something to escape.
            Event(zhang, "访客 <王总> \"VIP\"", "14:00", "14:30");
            Event(li, "别人的", "11:00", "12:00");
            long shared = Event(li, "共同的", "15:00", "15:30");
            // Makes zhang a participant in li's event, so the shared event counts as his as well.
            SQLHelper.ExecuteNonQuery("insert into ScheduleParticipant values(@E,@U)", "@E", shared, "@U", zhang);

            string day = DailyView.Generate("2026-12-09", zhang);
            // The one-hour meeting covers two half-hour rows (rowspan 2) and is painted in its
            // type's colour.
            Assert.Contains("rowspan=\"2\" class=\"TDBorder_Right_Bottom\" style=\"background-color: #FFCC00;\"", day);
            Assert.Contains("PopupEditSchedule('" + meeting + "','2026-12-09','9:00','10:00','" + zhang + "')", day);
            // No empty 9:30 to 10:00 slot is offered, because the meeting already covers it.
            Assert.DoesNotContain("'9:30','10:00'", day);
            Assert.Contains("title=\"类型：会议\" src='../../images/Schedule/meet.gif'> 访客", day);
            Assert.DoesNotContain("别人的", day);
            // A free half-hour slot uses -1 as the event ID, opening the editor for a new event.
            Assert.Contains("PopupEditSchedule('-1','2026-12-09','11:00','11:30','" + zhang + "')", day);
            // Splitting on the button ID and skipping the first piece leaves one piece per
            // occurrence, so the page must contain exactly one reject button.
            Assert.Single(day.Split(new[] { "RejectButton" }, StringSplitOptions.None).Skip(1));
            Assert.Contains("<td width=\"5%\" align=\"right\" nowrap><input id=\"RejectButton\"", day);
            // Both the title attribute and the cell text must be HTML-encoded.
            Assert.Contains("title=\"注释：访客 &lt;王总&gt; &quot;VIP&quot;\">", day);
            Assert.Contains("> 访客 &lt;王总&gt; &quot;VIP&quot;</td>", day);

            string week = WeeklyView.Generate("2026-12-09", zhang);
            Assert.Contains("PopupEditSchedule('" + meeting + "','2026-12-09','9:00','10:00'", week);
            // On the 9th the meeting fills 9:00, while the 10th offers a free 9:00 to 9:30 slot.
            Assert.DoesNotContain("PopupEditSchedule('-1','2026-12-09','9:", week);
            Assert.Contains("PopupEditSchedule('-1','2026-12-10','9:00','9:30'", week);
            Assert.Contains("title=\"注释：访客 &lt;王总&gt; &quot;VIP&quot;\" onclick", week);
            Assert.Contains(">访客 &lt;王总&gt; &quot;VIP&quot;</td>", week);
            Assert.DoesNotContain("别人的", week);
            // The "E" format pads the hour with non-breaking spaces.
            Assert.Equal("&nbsp;9&nbsp;", Schedule.TimeFmt(new DateTime(2026, 12, 9, 9, 0, 0), "E"));
        }

        [Fact]
        public void ScheduleIsSharedWithChosenStaff()
        {
            MakeSchedule make = new MakeSchedule();
            Assert.Equal("李四", make.GetStaffFromPosition("科长").Rows.Cast<DataRow>().Single()["RealName"]);
            // A partial string also yields exactly one row.
            Assert.Single(make.GetStaffFromPosition("张").Rows);

            make.EditViewAuthorizationInfor(zhang.ToString(), li.ToString(), 1, true);
            // Granting the same authorization twice still leaves one entry, as the Single below
            // checks.
            make.EditViewAuthorizationInfor(zhang.ToString(), li.ToString(), 1, true);
            Assert.Equal("李四", make.GetAuthorizationList(zhang).Rows.Cast<DataRow>().Single()["RealName"]);
            // The grant shows up in li's list as zhang, while zhang's own list is empty.
            Assert.Equal("张三", make.GetViewAngleDataFun(li).Rows.Cast<DataRow>().Single()["RealName"]);
            Assert.Empty(make.GetViewAngleDataFun(zhang).Rows);
            make.EditViewAuthorizationInfor(zhang.ToString(), li.ToString(), 1, false);
            Assert.Empty(make.GetAuthorizationList(zhang).Rows);

            Assert.Equal("张三", make.GetStaffRealNameByID(zhang, 1));
            // The same staff ID under enterprise 2 gives an empty name rather than failing.
            Assert.Equal("", make.GetStaffRealNameByID(zhang, 2));
            Assert.StartsWith("张三已把起始时间为", MakeSchedule.BuildMessageText("张三", DateTime.Today, Settings.ScheduleMassageType.Reject));
        }

        [Fact]
        public void ContactsTheirTypesAndListAreKept()
        {
            LinkmanBF bf = new LinkmanBF();
            string me = zhang.ToString(), friends = Guid.NewGuid().ToString(), mates = Guid.NewGuid().ToString();
            bf.InsertCustomLinkmanType(friends, "朋友", "2026-12-01 10:00:00", "", me, 1);
            bf.InsertCustomLinkmanType(mates, "同学", "2026-12-2", "", me, 1);
            Assert.Equal(2, bf.GetCustomLinkmanType(me, 1).Rows.Count);
            Assert.Equal(1, bf.CheckCustomLinkmanType("朋友", me, 1));
            // The creation time is stored exactly as the string given, unpadded.
            Assert.Equal("2026-12-2", bf.GetSingleCustomLinkmanType(mates, me, 1).Rows[0]["CreateTime"]);
            bf.UpCustomLinkmanType(friends, "好友", "常联系", me, 1);
            Assert.Equal("好友", bf.GetSingleCustomLinkmanType(friends, me, 1).Rows[0]["Type"]);

            CustomLinkman wang = new CustomLinkman { Name = "王五", Mobile = "1", TypeId = friends };
            // AddCustomLinkman returns the new ID as a string.
            Guid id = new Guid(bf.AddCustomLinkman(wang, zhang, 1));
            bf.AddCustomLinkman(new CustomLinkman { Name = "赵六", TypeId = mates }, zhang, 1);
            Assert.Equal("好友", bf.GetCustomLinkmanByTypeId(friends, zhang).Rows.Cast<DataRow>().Single()["TypeName"]);
            wang.Mobile = "139";
            bf.UpdateCustomLinkman(wang);
            Assert.Equal("139", bf.GetCustomLinkman(id).Rows[0]["Mobile"]);
            wang.TypeId = mates;
            // Moves the contact to the mates type, leaving the friends type empty.
            bf.UpdateCustomLinkmanType(wang);
            Assert.Empty(bf.GetInfoByCustomLinkmanType(friends).Rows);
            // The count arrives as a 64-bit value, so 2L is compared, and the mates type is
            // expected in the second row.
            Assert.Equal(2L, bf.GetAllCustomLinkmanType(me, 1).Rows[1]["LinkmanCount"]);
            Assert.Equal(2, bf.GetLinkmenByClientAddmanID(zhang).Rows.Count);
            bf.DeleteCustomLinkmanType(friends, me, 1);
            Assert.Single(bf.GetCustomLinkmanType(me, 1).Rows);

            // The first argument picks the list: list 1 holds staff, list 2 holds custom contacts.
            // The third argument is the owner, so li also gets an entry of his own.
            bf.AddLinkmanToList(1, li, zhang, 1);
            bf.AddLinkmanToList(2, id, zhang, 1);
            bf.AddLinkmanToList(1, li, li, 1);
            Assert.True(bf.HaveInList(1, zhang, li));
            Assert.Equal("李四", bf.GetMyLinkman(1, zhang, 1).Rows.Cast<DataRow>().Single()["Name"]);
            Assert.Equal("王五", bf.GetMyLinkman(2, zhang, 1).Rows.Cast<DataRow>().Single()["Name"]);
            // Deletes one list row by its own ID. li's own entry stays, as the next two checks
            // show.
            bf.DelLinkmanFromList((Guid)bf.GetMyLinkman(1, zhang, 1).Rows[0]["ID"]);
            Assert.False(bf.HaveInList(1, zhang, li));
            Assert.True(bf.HaveInList(1, li, li));
            Assert.Equal(2, bf.GetLinkmanTypeRelation().Rows.Count);

            string position = bf.GetPositionByUserId(li.ToString()).Rows[0]["Position_ID"].ToString();
            Assert.Equal("李四", bf.GetSearchPosition(position, 1).Rows.Cast<DataRow>().Single()["RealName"]);
            // An empty position matches both staff members.
            Assert.Equal(2, bf.GetSearchPosition("", 1).Rows.Count);
        }

        [Fact]
        public void CommonContactsAreAddedSearchedAndDeleted()
        {
            CommonLinkmanBF bf = new CommonLinkmanBF();
            string me = zhang.ToString(), a = Guid.NewGuid().ToString();
            bf.AddLinkman(a, "王五", 1, "30", "", "", "", "", "", "", "", "", "", me, 1, 0);
            bf.AddLinkman(Guid.NewGuid().ToString(), "赵六", 2, "40", "", "", "", "", "", "", "", "", "", me, 1, 0);
            Assert.Equal(2, bf.GetAllLinkmanInformation(me, 1, 0).Rows.Count);
            // The last argument separates contact sets: with 1 instead of 0, nothing is found.
            Assert.Empty(bf.GetAllLinkmanInformation(me, 1, 1).Rows);
            bf.UpdateLinkmanInfo(a, "王五", 1, "31", "", "", "", "", "", "", "139", "", "", me, 1, 0);
            Assert.Equal("139", bf.GetLinkmanInfoByLinkmanID(a, "", 1, 0).Rows[0]["Mobile"]);
            // A type of -1 matches any type, and an empty creator is accepted in the next search.
            Assert.Single(bf.SearchLinkmanInfo("王", -1, me, 1, 0).Rows);
            Assert.Equal("赵六", bf.SearchLinkmanInfo("", 2, "", 1, 0).Rows.Cast<DataRow>().Single()["Name"]);
            bf.DeleteLinkman(a);
            Assert.Single(bf.GetAllLinkmanInformation("", 1, 0).Rows);
        }

        [Fact]
        public void InternalMailsAreReadMovedAndDeleted()
        {
            MailBF bf = new MailBF();
            Guid m1 = Guid.NewGuid(), m2 = Guid.NewGuid(), att = Guid.NewGuid();
            // Both mails sit in folder 1 for zhang, sent by li. Only m1 has an attachment.
            SQLHelper.ExecuteNonQuery("insert into PersonMail(MailID,UserId,FolderType,SenderId,Subject,SendDate) values(@M1,@Z,1,@L,'一','2026-12-01'),(@M2,@Z,1,@L,'二','2026-12-02');"
                + "insert into PersonMailAttach values(@A,@M1,'a.doc','/a.doc',10)", "@M1", m1, "@M2", m2, "@Z", zhang, "@L", li, "@A", att);
            string me = zhang.ToString();
            Assert.Equal("李四", bf.GetMails(1, me).Rows[0]["SenderName"]);
            bf.SetMailIsRead(m1);
            Assert.True((bool)bf.GetMailCompleteInfoDbreader(m1).Rows[0]["IsRead"]);
            Assert.Single(bf.GetMailAttInfoDbreader(m1).Rows);
            // DeleteAttach returns the deleted attachment's row, so the caller still has its file
            // name.
            Assert.Equal("a.doc", bf.DeleteAttach(att.ToString()).Rows[0]["FileName"]);
            Assert.Empty(bf.GetMailAttInfoDbreader(m1).Rows);

            // Moves m1 into folder 3.
            Assert.True(bf.MailRemove(3, m1));
            Assert.Single(bf.GetMails(3, me).Rows);
            // Deleting from folder 1 puts both mails into folder 4, including m1, which had been
            // moved to folder 3.
            Assert.True(bf.MailDelete(m1 + "," + m2, 1));
            Assert.Equal(2, bf.GetMails(4, me).Rows.Count);
            // Deleting from folder 4 removes m1 for good.
            Assert.True(bf.MailDelete(m1.ToString(), 4));
            Assert.Single(bf.GetMails(4, me).Rows);
            Assert.True(bf.FolderClear(me, 4));
            Assert.Empty(bf.GetMails(4, me).Rows);

            // Two rows come back for the constructor's department.
            Assert.Equal(2, bf.TwoDataBind(office, 1).Rows.Count);
            Assert.Single(bf.GetDepartmentList(1).Rows);
        }

        [Fact]
        public void WebMailSettingsAndMailsAreKept()
        {
            MainBF bf = new MainBF();
            string me = zhang.ToString();
            bf.AddMailSeting("a@x.cn", "pop.x.cn", 110, "smtp.x.cn", 25, "a", "pw", DateTime.Now, me, 1);
            bf.AddMailSeting("b@x.cn", "pop.x.cn", 110, "smtp.x.cn", 25, "b", "pw", DateTime.Now, me, 1);
            DataTable settings = bf.GetAllMailSeting(me);
            int id = Convert.ToInt32(settings.Rows[0]["ID"]);
            Assert.Equal(2, settings.Rows.Count);
            // An address already set up gives 1.
            Assert.Equal(1, bf.CheckMailSeting("a@x.cn"));
            bf.UpdateMailSeting(id, "a@x.cn", "pop.y.cn", 995, "smtp.y.cn", 465, "a", "pw2");
            Assert.Equal(995, bf.GetSigleMailSeting(id).Rows[0]["PopPort"]);
            Assert.Equal("pop.y.cn", bf.GetAllMailSeting1(me, id).Rows[0]["PopSever"]);
            bf.DelMailSeting(id);
            Assert.Single(bf.GetAllMailSeting(me).Rows);
            Assert.Equal("z@x.cn", bf.GetAllEmail(me).Rows.Cast<DataRow>().Single()["Email"]);

            // The folder argument is 2 for the sent mail and 3 for the draft. Each call returns
            // the new integer ID.
            int sent = bf.AddWebMailIntoDataBase("s", "b", "z@x.cn", 1, DateTime.Now, 2, me, 1, 0);
            int draft = bf.AddWebMailIntoDataBase("d", "b", "z@x.cn", 1, DateTime.Now, 3, me, 1, 0);
            Assert.Single(bf.GetAllWebMailList(2, me).Rows);
            bf.SetMailIsRead(sent);
            Assert.Equal(1, bf.GetSigleWebMailInfo(sent).Rows[0]["MailReadFlag"]);
            Assert.True(bf.DeleteWebMail(sent, 2));
            // Deleting from folder 4 removes the sent mail entirely, while DelWebMailInfo leaves
            // the draft in folder 4.
            Assert.True(bf.MailDelete(sent.ToString(), 4));
            bf.DelWebMailInfo(draft);
            Assert.Equal("d", bf.GetAllWebMailList(4, me).Rows.Cast<DataRow>().Single()["MailSubject"]);
            // Returns false for the draft with folder 2 but true with folder 4, after which no web
            // mail remains at all.
            Assert.False(bf.MailRemove(2, draft.ToString()));
            Assert.True(bf.MailRemove(4, sent + "," + draft));
            Assert.Empty(bf.GetAllWebMailInfo().Rows);
        }

        [Fact]
        public void ReceivedMailsAndAttachmentsAreStored()
        {
            string me = zhang.ToString();
            MainBF bf = new MainBF();
            // The staff ID is set in the web context before receiving mail. The finally block
            // stops the context even when a check fails.
            WebContext.Start(Folder)["Staff_ID"] = me;
            try
            {
                // Two messages are served: a plain one, and a multipart one with a base64 text
                // attachment.
                using (Pop3TestServer pop = new Pop3TestServer(
                    "From: Li <li@x.cn>\nSubject: Hello\nDate: Wed, 09 Dec 2026 09:00:00 +0800\n\nBody one",
                    "From: Wang <w@x.cn>\nSubject: Files\nMIME-Version: 1.0\nContent-Type: multipart/mixed; boundary=\"b\"\n\n--b\nContent-Type: text/plain\n\nBody two\n--b\n"
                    + "Content-Type: text/plain; name=\"note.txt\"\nContent-Disposition: attachment; filename=\"note.txt\"\nContent-Transfer-Encoding: base64\n\naGVsbG8gdGhlcmU=\n--b--"))
                {
                    // Points the setting at the local test server's port.
                    bf.AddMailSeting("z@x.cn", "127.0.0.1", pop.Port, "", 25, "zhang", "pw", DateTime.Now, me, 1);
                    bf.ReceiveMails("zhang", HttpContext.Current.Server, Convert.ToInt32(bf.GetAllMailSeting(me).Rows[0]["ID"]));
                }
                // The server has been disposed by now, so a second receive must throw.
                Assert.ThrowsAny<Exception>(() => bf.ReceiveMails("zhang", HttpContext.Current.Server, Convert.ToInt32(bf.GetAllMailSeting(me).Rows[0]["ID"])));
                // Rows are sorted by subject so the checks don't depend on arrival order.
                DataRow[] inbox = bf.GetAllWebMailList(1, me).Rows.Cast<DataRow>().OrderBy(r => r["MailSubject"]).ToArray();
                Assert.Equal(new[] { "Files", "Hello" }, inbox.Select(r => r["MailSubject"]));
                Assert.Equal("Li", inbox[1]["MailSender"]);
                Assert.Equal("Body one", inbox[1]["MailBody"].ToString().Trim());
                DataRow att = bf.GetAllWebMailAttach(Convert.ToInt32(inbox[0]["MailID"])).Rows.Cast<DataRow>().Single();
                Assert.Equal("note.txt", att["FileName"]);
                // The stored size (11) is the length of the attachment's 11-character text.
                Assert.Equal(11, att["IntactSize"]);
                Assert.Equal("uid2", att["WebMailID"]);
                // The file lands under the folder named after the login, using the random name.
                // The visual path repeats that login and name.
                Assert.Equal("hello there", File.ReadAllText(Path.Combine(Folder, "UpLoad/WebMail/zhang", (string)att["FileRandomName"])));
                Assert.Equal("/zhang/" + att["FileRandomName"], att["FileVisualPath"]);

                // A setting with an empty POP host is used next. Receiving through it does not
                // throw and adds no mail.
                bf.AddMailSeting("y@x.cn", "", 110, "", 25, "zhang", "pw", DateTime.Now, me, 1);
                bf.ReceiveMails("zhang", HttpContext.Current.Server, Convert.ToInt32(bf.GetAllMailSeting(me).Rows[1]["ID"]));
                Assert.Equal(2, bf.GetAllWebMailList(1, me).Rows.Count);
            }
            finally
            {
                WebContext.Stop();
            }
        }
    }
}
