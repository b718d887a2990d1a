/*
 * Loads a BaseCourseArray from a stream, then indexes its courses by CourseID and sorts them into
 * main, branch and daily lists supplied by the caller.
 */
using ZenmeTec;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Thrift.Protocol;
using UnityEngine;
using Object=System.Object;

public class BaseCourseReader{
    public static BaseCourseArray ParseBaseCourse(Stream stream){
        return XmlObjDeserializer.DeserialObj<BaseCourseArray>(stream);
    }

    public static void Array2Hash(BaseCourseArray vBaseCourse,ref Hashtable mapBaseCourse,ref List<BaseCourse> MainTaskCourse,
        ref List<BaseCourse> BranchTaskCourse,ref List<BaseCourse> DailyTaskCourse){
        // The map and lists are only appended to, never cleared, so repeated calls accumulate.
        foreach (BaseCourse course in vBaseCourse.VBaseCourse) {
            // A duplicate CourseID keeps the first course and skips later ones entirely.
            if (!mapBaseCourse.Contains(course.CourseID)) {
                mapBaseCourse.Add(course.CourseID, course);

                // Other course types stay in the map but join no list.
                switch (course.CourseType) {
                    case ZenmeTec.ECourseType.MAIN:
                        MainTaskCourse.Add(course);
                        break;
                    case ZenmeTec.ECourseType.BRANCH:
                        BranchTaskCourse.Add(course);
                        break;
                    case ZenmeTec.ECourseType.DAILY:
                        DailyTaskCourse.Add(course);
                        break;
                }
            }
        }
    }
}
